/*
 * Exercises Order through xUnit: pricing with normal, flat-discount and tiered calculators,
 * acknowledgement selling stock from the product, refusals between acknowledging and cancelling,
 * and distinct order numbers. Each test builds orders through NewOrder, so only product, count and
 * calculator vary.
 */
using System;
using ProductManageSystem.Calculator;
using ProductManageSystem.Data;
using Xunit;

namespace ProductManageSystem.Tests
{
    public class OrderTests
    {
        private static Order NewOrder(Product product, int count, IOrderCalculator calculator)
        {
            return new Order(product, "comments", "customer", count, calculator);
        }

        [Fact]
        public void PricesWithNormalAndDiscountCalculators()
        {
            var product = new Product("p", "d", 10, 100);
            var normal = NewOrder(product, 5, new NormalCalculator());
            Assert.Equal((50.0, 50.0, 10.0), (normal.TotalPrice, normal.OriginalPrice, normal.Price));
            var discount = NewOrder(product, 10, new DiscountCalculator(0.8));
            // Tuples compare total, original (count times unit price) and per-unit price: 10 units
            // at 10 with a 0.8 discount give 100 original, 80 total and 8 each.
            Assert.Equal((80.0, 100.0, 8.0), (discount.TotalPrice, discount.OriginalPrice, discount.Price));
        }

        [Theory]
        [InlineData(20, 160.0)] // High 在区间内
        [InlineData(10, 100.0)] // Low 不在区间内, 无区间时按原价
        public void PricesWithStepwiseTiers(int count, double total)
        {
            // Count 20 totals 160, which is 200 × 0.8, so the first tier includes its High bound
            // and the second excludes its Low bound. Count 10 totals the full 100, so matching Low
            // alone gives no discount.
            var calculator = new StepwiseCalculator(
                new StepwiseData { Low = 10, High = 20, Discount = 0.8 },
                new StepwiseData { Low = 20, High = 30, Discount = 0.6 });
            var order = NewOrder(new Product("p", "d", 10, 100), count, calculator);
            Assert.Equal((total, count * 10.0), (order.TotalPrice, order.OriginalPrice));
            // Unit price is total over count, compared to 9 decimal places rather than exactly.
            Assert.Equal(total / count, order.Price, 9);
        }

        [Fact]
        public void AcknowledgeSellsTheCountOnce()
        {
            var product = new Product("p", "d", 10, 100);
            var order = NewOrder(product, 30, new NormalCalculator());
            order.Acknowledge();
            // The second call must not sell again: stock ends at 70, not 40.
            order.Acknowledge();
            Assert.True(order.IsAcknowledged);
            Assert.Equal(70, product.Stock);
        }

        [Fact]
        public void AcknowledgeIsRefusedBeyondStockOrWhenCancelled()
        {
            var product = new Product("p", "d", 10, 5);
            var large = NewOrder(product, 6, new NormalCalculator());
            // A count of 6 exceeds the stock of 5, so Sell throws, the order stays unacknowledged
            // and stock is intact.
            Assert.Throws<ApplicationException>(() => large.Acknowledge());
            Assert.False(large.IsAcknowledged);
            Assert.Equal(5, product.Stock);

            var cancelled = NewOrder(product, 1, new NormalCalculator());
            cancelled.Cancel();
            Assert.True(cancelled.IsCancelled);
            Assert.Throws<ApplicationException>(() => cancelled.Acknowledge());
            Assert.Equal(5, product.Stock);
        }

        [Fact]
        public void CancelIsRefusedOnceAcknowledged()
        {
            var order = NewOrder(new Product("p", "d", 10, 5), 1, new NormalCalculator());
            order.Acknowledge();
            Assert.Throws<ApplicationException>(() => order.Cancel());
            Assert.False(order.IsCancelled);
        }

        [Fact]
        public void OrdersGetDifferentNumbers()
        {
            var product = new Product("p", "d", 10, 5);
            Assert.NotEqual(NewOrder(product, 1, new NormalCalculator()).OrderNumber,
                NewOrder(product, 1, new NormalCalculator()).OrderNumber);
        }
    }
}
