namespace EntityServices.DTO
{
    public class ASPDNSF_ProductSearchDTO : BaseSearchDTO
    {
    }
}
