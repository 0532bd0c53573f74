/*
 * Runs the three pricing strategies on one product, acknowledging each order and printing its
 * total, then waits for a key.
 */
using System;
using ProductManageSystem.Data;
using ProductManageSystem.Calculator;

namespace ProductManageSystem
{
    static class Program
    {
        static void Main()
        {
            Product product1 = new Product("商品1", "这是商品1描述", 10, 100);

            Order order1 = new Order(product1, "这是测试订单", "customer1", 5, new NormalCalculator());
            order1.Acknowledge();
            Console.WriteLine($"Order1: Acknowledged: {order1.IsAcknowledged} Price:{order1.TotalPrice}");

            // DiscountCalculator(0.8) charges 80 percent of the product's price times these 10
            // units.
            Order order2 = new Order(product1, "这是测试订单", "customer2", 10, new DiscountCalculator(0.8));
            order2.Acknowledge();
            Console.WriteLine($"Order2: Acknowledged: {order2.IsAcknowledged} Price:{order2.TotalPrice}");

            StepwiseData data1 = new StepwiseData() { High = 10, Low = 0, Discount = 1 };
            StepwiseData data2 = new StepwiseData() { High = 20, Low = 10, Discount = 0.8 };
            // The tiers cover (0,10], (10,20] and (20,MaxValue]; order3's count of 30 falls only
            // in the last, so it is charged 0.6 of the full total.
            StepwiseData data3 = new StepwiseData() { High = int.MaxValue, Low = 20, Discount = 0.6 };
            StepwiseCalculator calculator = new StepwiseCalculator(data1, data2, data3);
            Order order3 = new Order(product1, "这是测试订单", "customer3", 30, calculator);
            order3.Acknowledge();
            Console.WriteLine($"Order3: Acknowledged: {order3.IsAcknowledged} Price:{order3.TotalPrice}");

            Console.ReadKey();
        }
    }
}
