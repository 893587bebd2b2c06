/*
 * Four loyalty audit labels; PointsUsed holds "Points Converted", so its value differs from its
 * name.
 */
namespace EntityServices.Constants
{
    public class LoyaltyAuditTypeConstants
    {
        public const string LoyaltyEarned = "Loyalty Earned";
        public const string LoyaltyReturn = "Loyalty Return";
        public const string PointsUsed = "Points Converted";
        public const string LoyaltyImport = "Loyalty Import";
    }
}
