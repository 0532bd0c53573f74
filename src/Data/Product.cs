/*
 * Holds a product's fixed name, description and unit price, plus a stock count that changes only
 * through Sell, which subtracts an order's count.
 */
using System;

namespace ProductManageSystem.Data
{
    public class Product
    {
        /// <summary>
        /// 名称.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// 描述.
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// 单价.
        /// </summary>
        public double Price { get; }

        /// <summary>
        /// 库存.
        /// </summary>
        public int Stock { get; private set; }

        public Product(string name, string description, double price, int stock)
        {
            Name = name;
            Description = description;
            Price = price;
            Stock = stock;
        }

        /// <summary>
        /// 按订单数量出售, 扣减库存.
        /// </summary>
        public void Sell(Order order)
        {
            // An equal count is allowed and leaves Stock at zero; a larger one throws before
            // subtracting, so stock is unchanged on failure.
            if (Stock < order.Count)
                throw new ApplicationException("Not enough stock for the order.");
            Stock -= order.Count;
        }
    }
}
