/*
 * Holds a state code and zip fixed at construction, plus a settable OnlySelectable flag that
 * defaults to false.
 */
namespace EntityServices.DTO
{
    public class TaxRateSearchDTO : BaseSearchDTO
    {
        public TaxRateSearchDTO(string stateCode, string zip)
        {
            State = stateCode;
            Zip = zip;
        }
        public string State { get; private set; }
        public string Zip { get; private set; }
        public bool OnlySelectable { get; set; }
    }
}
