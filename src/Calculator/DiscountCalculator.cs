/*
 * Prices an order by scaling the undiscounted total by a fixed factor, so 0.8 charges 80 percent.
 */
namespace ProductManageSystem.Calculator
{
    public class DiscountCalculator : IOrderCalculator{
        public double _discount;

        public DiscountCalculator(double discount)
        {
            _discount = discount;
        }

        public double GetPrice(int count, double price)
        {
            return _discount * count * price;
        }
    }
}
