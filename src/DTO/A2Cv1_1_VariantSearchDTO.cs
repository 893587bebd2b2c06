namespace EntityServices.DTO
{
    public class A2Cv1_1_VariantSearchDTO : BaseSearchDTO
    {
    }
}
