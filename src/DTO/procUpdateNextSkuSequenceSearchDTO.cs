/*
 * Holds a company code and a sequence number, both zero until set.
 */
namespace EntityServices.DTO
{
    public class procUpdateNextSkuSequenceSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long Sequence { get; set; }
    }
}
