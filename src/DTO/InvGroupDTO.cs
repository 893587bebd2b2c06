/*
 * Search values for InvGroup records by company code and address parts: two address lines, city,
 * state and zip.
 */
namespace EntityServices.DTO
{
    public class InvGroupDTO : BaseSearchDTO
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public long CompanyCode { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
    }
}
