/*
 * Contract for turning a unit price and a quantity into an order total.
 */
namespace ProductManageSystem.Calculator
{
    public interface IOrderCalculator
    {
        double GetPrice(int count, double price);
    }
}
