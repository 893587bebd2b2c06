/*
 * Holds one team identifier as a compile-time constant string.
 */
namespace EntityServices.Constants
{
    public class ClickUpTeamConstants
    {
        public const string DaldaRix = "<CLICKUP_TEAM_ID>";
    }
}
