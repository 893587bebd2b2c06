/*
 * Declares viewNextSkuByCompanyService as an empty class with no members.
 */
namespace EntityServices.Services
{
    public class viewNextSkuByCompanyService
    {
    }
}
