/*
 * Holds a name given at construction, which stays settable afterwards.
 */
namespace EntityServices.DTO
{
    public class SizeTemplateSearchDTO : BaseSearchDTO
    {
        public SizeTemplateSearchDTO(string name)
        {
            Name = name;
        }
        public string Name { get; set; }
    }
}
