/*
 * Builds the fixed set of return reasons as id and text lookup pairs, with ids 1 to 4 in list
 * order.
 */
using System.Collections.Generic;
using EntityServices.ViewModels;

namespace EntityServices.Utilities
{
    public static class ReturnReasonUtility
    {
        /// <summary>
        /// A new list is built on each call, so a caller that changes the returned list does not
        /// affect later calls.
        /// </summary>
        public static List<GeneralLookupViewModel> GetReturnReasonList()
        {
            var returnReasons = new List<GeneralLookupViewModel>();
            returnReasons.Add(new GeneralLookupViewModel(1, "Doesn't Work"));
            returnReasons.Add(new GeneralLookupViewModel(2, "Doesn't Fit"));
            returnReasons.Add(new GeneralLookupViewModel(3, "Doesn't Want"));
            returnReasons.Add(new GeneralLookupViewModel(4, "Other"));

            return returnReasons;
        }
    }
}
