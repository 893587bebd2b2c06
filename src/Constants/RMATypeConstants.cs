/*
 * Three uppercase RMA types, each value equal to its field name.
 */
namespace EntityServices.Constants
{
    public class RMATypeConstants
    {
        public const string VENDOR = "VENDOR";
        public const string CHARITY = "CHARITY";
        public const string DESTROY = "DESTROY";
    }
}
