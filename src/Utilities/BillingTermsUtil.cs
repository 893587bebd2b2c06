/*
 * Computes a due date: terms exactly equal to "30 Days" add thirty days, and any other terms
 * return the start date unchanged.
 */
using System;

namespace EntityServices.Utilities
{
    public static class BillingTermsUtil
    {
        public static DateTime GetDueDate(DateTime startDate, string billingTerms)
        {
            if (billingTerms.Equals("30 Days"))
            {
                return  startDate.AddDays(30);
            }

            return startDate;
        }

    }
}
