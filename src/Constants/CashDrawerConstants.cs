/*
 * Maps each named cash-drawer entry to a comma-separated list of decimal numbers, one to five
 * long, with no spaces.
 */
namespace EntityServices.Constants
{
    public class CashDrawerConstants
    {
        public const string Citizen_CBM210_220 = "7";
        public const string Citizen_i_DP       = "7,27";
        public const string CBM_And_CT         = "27,112,0,50,250";
        public const string CD_S501S           = "27,112,48,55,221";
    }
}
