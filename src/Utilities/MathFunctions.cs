using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Stateless helpers, so every result depends only on the arguments passed in.
    /// </summary>
    public static class MathFunctions
    {
        /// <summary>
        /// Calculates the average of a list of values
        /// </summary>
        /// <param name="values"></param>
        /// <returns>The average, or zero when there are no values</returns>
        public static decimal Average(List<decimal> values)
        {
            // A null or empty list returns zero instead of dividing by a count of zero.
            if (values == null || !values.Any())
            {
                return decimal.Zero;
            }

            // Not rounded; for 1, 2 and 4 the result is 7 / 3 = 2.3333…
            return values.Sum() / values.Count;
        }

        /// <summary>
        /// Calculates the weighted average cost of an inventory item
        /// </summary>
        /// <param name="currentQuantity">The current item(s) <b>before</b> receiving</param>
        /// <param name="currentAverageCost">How much each item(s) costs <b>before</b> receiving</param>
        /// <param name="cost">The cost of each item newly received</param>
        /// <param name="quantityReceived"></param>
        /// <param name="logger">The logging service</param>
        /// <param name="exCoreInfo"></param>
        /// <returns>An average cost that is the weight of each group identified</returns>
        /// <example>
        /// WeightedAverageCost(10.0m, 1.50m, 3.0m, 24.0m) => https://www.omnicalculator.com/finance/average-inventory-cost
        /// </example>
        public static decimal WeightedAverageCost(decimal currentQuantity, decimal currentAverageCost, decimal cost, decimal quantityReceived, 
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var logMessage = string.Empty;
                // For 10 on hand at 1.50 and 24 received at 3.00, the totals are 15 + 72 = 87 over
                // 34 items.
                var totalCurrentValue = currentQuantity * currentAverageCost;
                var totalOnHandValue = cost * quantityReceived;
                var totalItems = currentQuantity + quantityReceived;

                var total = totalCurrentValue + totalOnHandValue;

                // 87 / 34 = 2.5588… rounds to 2.56. Decimal Math.Round uses banker's rounding, so
                // 2.565 becomes 2.56. Zero total items throws here, and the catch returns
                // currentAverageCost.
                var avgCost = Math.Round(total / totalItems, 2);

                //Log to a string the calculation for Logger Service
                logMessage += "(([currentQuantity] * [currentAverageCost]) + ([cost] * [quantityReceived]) / ([onHandCost] + [currentCost])";
                logMessage += $"{Environment.NewLine}(({currentQuantity} * {currentAverageCost})+({cost} * {quantityReceived}) / ({totalCurrentValue} + {cost}))";

                return avgCost;

            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return currentAverageCost; // Previous Value  if there was an exception
        }

        /// <summary>
        /// Landed Cost Formula
        /// </summary>
        /// <param name="freight"></param>
        /// <param name="discount"></param>
        /// <param name="itemCost"></param>
        /// <param name="itemQty"></param>
        /// <param name="logger"></param>
        /// <param name="exCoreInfo"></param>
        /// <returns></returns>
        public static decimal LandedCost(decimal freight, decimal discount, decimal itemCost, int itemQty,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                string consoleString = "LandedCost = (itemCost - discount) + freight / itemQty";
                // Only freight is spread across the quantity; the discount comes off each item.
                // Cost 10, discount 1, freight 20 and quantity 4 give 9 + 5 = 14.
                var landedValue = (itemCost - discount) + (freight / itemQty);
                consoleString = $"{Environment.NewLine}LandedCost = ({itemCost} - {discount}) + {freight} / {itemQty}";
                consoleString = $"{Environment.NewLine}LandedCost ={landedValue}";
                logger.LogInfo(consoleString, exCoreInfo.LoggingLevel);
                return landedValue;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            // A zero itemQty throws on the division above and ends here as zero.
            return decimal.Zero;
        }

        /// <summary>
        /// Calculates what percentage a is of b, rounded to the given decimal places.
        /// Returns zero when b is zero.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="decimalPlaces"></param>
        /// <returns></returns>
        public static decimal AIsWhatPercentOfB(decimal a, decimal b, int decimalPlaces)
        {
            if (b == 0)
            {
                return 0;
            }

            // Multiplies before dividing, so a = 25 and b = 200 with 2 places gives 12.5.
            return Math.Round(((a * 100) / (b)), decimalPlaces);
        }
    }
}
