using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Enums;

namespace EntityServices.Filtering
{
    /// <summary>
    /// The sales screen modules (SalesScreenEnums), offered for the sales and the sales order screen.
    /// </summary>
    public class SalesScreenTypeService
    {
        public IEnumerable<FilterTypeBase> GetSalesScreenTypes() =>
            Enum.GetValues(typeof(SalesScreenEnums)).Cast<SalesScreenEnums>().Select(e => new FilterTypeBase(e)).ToList();

        public IEnumerable<FilterTypeBase> GetSalesOrderScreenTypes() => GetSalesScreenTypes();
    }
}
