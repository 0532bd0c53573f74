/*
 * Prices by quantity tier: the tier whose range contains the count supplies the discount factor,
 * and a count in no tier pays the full total.
 */
namespace ProductManageSystem.Calculator
{
    public class StepwiseCalculator : IOrderCalculator
    {
        private StepwiseData[] _stepwiseDatas;

        public StepwiseCalculator(params StepwiseData[] stepwiseDatas)
        {
            _stepwiseDatas = stepwiseDatas;
        }

        public double GetPrice(int count, double price)
        {
            var discount = 1.0;
            foreach (var data in _stepwiseDatas)
            {
                // Low is exclusive and High inclusive, so a count of 10 fits (0,10] but not
                // (10,20]; if tiers overlap, the last match wins.
                if (count > data.Low && count <= data.High)
                {
                    discount = data.Discount;
                }
            }
            return discount * price * count;
        }
    }
}
