/*
 * Pairs an option value's id with its value, both set by the constructor.
 */
namespace EntityServices.Api2Cart
{
    public class a2cOptionValue
    {
        public a2cOptionValue(string pId, string pValue)
        {
            id = pId;
            value = pValue;
        }

        public string id { get; set; }

        public string value { get; set; }
    }
}
