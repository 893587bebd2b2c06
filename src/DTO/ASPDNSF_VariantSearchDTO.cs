namespace EntityServices.DTO
{
    public class ASPDNSF_VariantSearchDTO : BaseSearchDTO
    {
    }
}
