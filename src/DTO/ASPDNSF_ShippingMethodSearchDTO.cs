namespace EntityServices.DTO
{
    public class ASPDNSF_ShippingMethodSearchDTO : BaseSearchDTO
    {
    }
}
