/*
 * Declares a view model built from a procTopDepartmentsBySalesSearchDTO result, with no members of
 * its own.
 */
using EntityServices.DTO;


namespace EntityServices.ViewModels
{
    public class StoreDepartmentSalesViewModel
    {
        public StoreDepartmentSalesViewModel(procTopDepartmentsBySalesSearchDTO dto)
        {
        }

    }
}
