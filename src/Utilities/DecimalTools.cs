using System;

namespace EntityServices.Utilities
{
    /// <summary>
    /// This class truncates decimal values to a number of digits.
    /// </summary>
    public static class DecimalTools
    {
        /// <summary>
        /// Drops digits toward zero without rounding, so 2.789 with 2 digits gives 2.78.
        /// </summary>
        public static decimal Truncate(decimal value, int digits)
        {
            decimal stepper = System.Convert.ToDecimal(Math.Pow(10, digits));
            return Math.Truncate(value * stepper) / stepper;
        }
    }
}
