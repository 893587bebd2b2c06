namespace EntityServices.DTO
{
    public class ASPDNSF_ManufacturerSearchDTO : BaseSearchDTO
    {
    }
}
