/*
 * Holds one error-message text about a database server being unreachable or refusing access.
 */
namespace EntityServices.Constants
{
    public class ExceptionWatchConstants
    {
        public const string SqlServerDoesNotExist = "SQL Server does not exist or access denied";
    }
}
