/*
 * Charges the plain total, unit price times count, with no discount.
 */
namespace ProductManageSystem.Calculator
{
    public class NormalCalculator : IOrderCalculator
    {
        public double GetPrice(int count, double price)
        {
            return count * price;
        }
    }
}
