/*
 * Declares no members of its own beyond an empty parameterless constructor.
 */
namespace EntityServices.DTO;

public class viewWorkstationLastZoutTimeSearchDTO : BaseSearchDTO
{
    public viewWorkstationLastZoutTimeSearchDTO()
    {
    }
}
