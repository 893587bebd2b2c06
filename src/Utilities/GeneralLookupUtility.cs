/*
 * Builds the document-type lookup list from four switches on the given CompanyInfo and returns a
 * new collection on each call. One counter numbers entries in the order they are added, so both
 * the switches and the order of the Add calls decide each id.
 */
using EntityServices.ViewModels;
using RT2_5.Models;
using System.Collections.ObjectModel;

namespace EntityServices.Utilities
{
    public static class GeneralLookupUtility
    {
        /// <summary>
        /// A null companyInfo throws when EnableTransfers is read, after three entries are added
        /// but before anything is returned.
        /// </summary>
        public static ObservableCollection<GeneralLookupViewModel> GetDocTypes(CompanyInfo companyInfo)
        {
            var toRt = new ObservableCollection<GeneralLookupViewModel>();

            // Ids are handed out by position, so a disabled feature shifts every later id down.
            // With every feature on, Theft gets 19; with all four optional types off, it gets 14.
            // Do not store these ids as fixed codes.
            var i = 0;

            toRt.Add(new GeneralLookupViewModel(i++, "Sales", false));

            toRt.Add(new GeneralLookupViewModel(i++, "Return", false));

            toRt.Add(new GeneralLookupViewModel(i++, "Exchange", false));

            if (companyInfo.EnableTransfers)
            {
                toRt.Add(new GeneralLookupViewModel(i++, "Transfer", false));
            }

            if (companyInfo.EnableSalesOrders)
            {
                toRt.Add(new GeneralLookupViewModel(i++, "Sales Order", false));
            }

            // Purchase Order gets 5 when both Transfer and Sales Order are on, 4 with one of them,
            // and 3 with neither.
            toRt.Add(new GeneralLookupViewModel(i++, "Purchase Order", false));

            if (companyInfo.EnableWorkOrder)
            {
                toRt.Add(new GeneralLookupViewModel(i++, "Work Order", false));
            }

            toRt.Add(new GeneralLookupViewModel(i++, "Receiving", false));

            toRt.Add(new GeneralLookupViewModel(i++, "Quantity Adjustment", false));

            toRt.Add(new GeneralLookupViewModel(i++, "Transfer Defective", false));

            toRt.Add(new GeneralLookupViewModel(i++, "Mark Product as Defective", false));

            toRt.Add(new GeneralLookupViewModel(i++, "Receive Defective Transfer", false));

            toRt.Add(new GeneralLookupViewModel(i++, "Create Vendor RMA", false));

            toRt.Add(new GeneralLookupViewModel(i++, "Create Charity RMA", false));

            toRt.Add(new GeneralLookupViewModel(i++, "Create Destroy RMA", false));

            toRt.Add(new GeneralLookupViewModel(i++, "Create Stock RMA", false));

            // This one switch adds two entries, so turning it off moves Split Case Product from 18
            // to 16 when the other switches are on.
            if (companyInfo.WebOrderAllowed)
            {
                toRt.Add(new GeneralLookupViewModel(i++, "Allocated to Web Order", false));

                toRt.Add(new GeneralLookupViewModel(i++, "Web Order Shipped", false));
            }

            toRt.Add(new GeneralLookupViewModel(i++, "Split Case Product", false));

            // Theft is added last, so its id is always the entry count minus one.
            toRt.Add(new GeneralLookupViewModel(i++, "Theft", false));

            return toRt;
        }
    }
}
