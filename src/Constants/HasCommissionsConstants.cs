/*
 * Three uppercase commission values, NO, YES and SPLIT, whose field names differ from them.
 */
namespace EntityServices.Constants
{
    public class HasCommissionsConstants
    {
        public const string NO_COMM = "NO";

        public const string YES_COMM = "YES";

        public const string SPLIT_COMM = "SPLIT";
    }
}
