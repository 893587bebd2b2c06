namespace EntityServices.DTO
{
    public class viewCategoryProductCountSearchDTO : BaseSearchDTO
    {
    }
}
