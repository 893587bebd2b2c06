namespace EntityServices.DTO
{
    public class CommentSearchDTO : BaseSearchDTO
    {
    }
}
