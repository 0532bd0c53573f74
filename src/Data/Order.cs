/*
 * Builds a read-only order record whose total comes from a pluggable pricing strategy, then lets
 * it move once to either acknowledged or cancelled. The constructor stamps an order number,
 * computes the list and discounted totals, and records the time. Acknowledge hands the order to
 * its product for sale, while Cancel only sets a flag.
 */
using System;
using ProductManageSystem.Calculator;

namespace ProductManageSystem.Data
{
    public class Order
    {
        private const int MaxOrderIndexOffset = 10000;
        /// <summary>
        /// Shared by all orders and appended to the millisecond timestamp, so orders created in the
        /// same millisecond still get different numbers.
        /// </summary>
        private static int _orderIndexOffset = 0;

        public Product Product { get; }
        public string OrderNumber { get; }
        public string Comments { get; }
        public string Customer { get; }

        /// <summary>
        /// 单价.
        /// </summary>
        public double Price { get; }

        /// <summary>
        /// 数量.
        /// </summary>
        public int Count { get; }

        /// <summary>
        /// 原价.
        /// </summary>
        public double OriginalPrice { get; }

        /// <summary>
        /// 总价
        /// </summary>
        public double TotalPrice { get; }
        
        /// <summary>
        /// 订单生成时间.
        /// </summary>
        public DateTime Time { get; }

        public bool IsAcknowledged { get; private set; }
        public bool IsCancelled { get; private set; }

        public Order(Product product, string comments, string customer, int count, IOrderCalculator calculator)
        {
            Product = product;
            // Resets to 0 once 10000 is reached, so the suffix stays between 0 and 9999.
            _orderIndexOffset = _orderIndexOffset >= MaxOrderIndexOffset ? 0 : _orderIndexOffset;
            OrderNumber = DateTime.Now.ToString("yyyyMMddHHmmssfff") + _orderIndexOffset++;
            Customer = customer;

            OriginalPrice = product.Price * count;
            Count = count;
            TotalPrice = calculator.GetPrice(count, product.Price);
            // Effective unit price after discount; with a count of 0 the double division gives NaN
            // or infinity rather than throwing.
            Price = TotalPrice / count;

            Comments = comments;
            Time = DateTime.Now;
        }

        /// <summary>
        /// 确认订单.
        /// </summary>
        public void Acknowledge()
        {
            if (IsAcknowledged)
                return;
            if (IsCancelled)
                throw new ApplicationException("A cancelled order cannot be acknowledged.");
            Product.Sell(this);
            // Set only after Sell returns, so if Sell throws, the order stays unacknowledged and
            // can be acknowledged again.
            IsAcknowledged = true;
        }

        /// <summary>
        /// 取消订单.
        /// </summary>
        public void Cancel()
        {
            if (IsCancelled)
                return;
            if (IsAcknowledged)
                throw new ApplicationException("An acknowledged order cannot be cancelled.");
            IsCancelled = true;
        }
    }
}
