/*
 * Sets only the inherited Id and DisplayName, both taken from its constructor.
 */
namespace EntityServices.DTO
{
  public class ColorTemplateSearchDTO : BaseSearchDTO
  {
    public ColorTemplateSearchDTO(long id, string name)
    {
        DisplayName = name;
        Id = id;
    }
  }
}
