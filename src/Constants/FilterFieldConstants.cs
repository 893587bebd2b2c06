/*
 * Three filter field labels; Address1's value has a space, "Address 1".
 */
namespace EntityServices.Constants
{
    public class FilterFieldConstants
    {
        public const string FirstName = "First Name";
        public const string LastName = "Last Name";
        public const string Address1 = "Address 1";
    }
}
