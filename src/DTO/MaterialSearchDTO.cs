/*
 * Declares no members of its own beyond the BaseSearchDTO fields.
 */
namespace EntityServices.DTO;

public class MaterialSearchDTO : BaseSearchDTO
{
}
