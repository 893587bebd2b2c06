/*
 * Decides whether two address view models describe the same address: two nulls count as equal, one
 * null as different, and otherwise each field is compared in turn.
 */
using EntityServices.ViewModels;
using RT2_5.Models.Utilities;

namespace EntityServices.Utilities
{
    public static class AddressUtils
    {
        public static bool CompareAddresses(AddressViewModel a1, AddressViewModel a2)
        {
            if (a1 == null && a2 == null) // Identical nulls
            {
                return true;
            }
            if (a1 == null || a2 == null) // Nulls not identical
            {
                return false;
            }

            // Fields are compared through IsEqual, and the first mismatch returns false.
            if (!a1.Address1.IsEqual(a2.Address1)) return false;
            if (!a1.Address2.IsEqual(a2.Address2)) return false;
            if (!a1.City.IsEqual(a2.City)) return false;
            if (!a1.State.IsEqual(a2.State)) return false;
            if (!a1.Zip.IsEqual(a2.Zip)) return false;

            return true;
        }
    }
}
