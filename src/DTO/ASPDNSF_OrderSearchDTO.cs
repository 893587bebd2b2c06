namespace EntityServices.DTO
{
    public class ASPDNSF_OrderSearchDTO : BaseSearchDTO
    {
    }
}
