/*
 * One quantity tier: counts above Low and up to High get Discount.
 */
namespace ProductManageSystem.Calculator
{
    public class StepwiseData
    {
        public int Low { get; set; }
        public int High { get; set; }
        public double Discount { get; set; }
    }
}
