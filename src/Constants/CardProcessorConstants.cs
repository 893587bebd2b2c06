/*
 * Names the card processors by identifier; each value matches its field name exactly.
 */
namespace EntityServices.Constants
{
    public class CardProcessorConstants
    {
        public const string OfflineProcess = "OfflineProcess";
        public const string DataCap = "DataCap";
        public const string EConduit = "EConduit";
        public const string Shift4 = "Shift4";
    }
}
