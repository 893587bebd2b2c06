/*
 * Maps company-scoped product status rows to entities and adds a Create factory for them. A status
 * carries a Name, a Description, an Inactive flag and six AllowOn flags (NormPo, Sales,
 * SalesOrder, SalesPo, ServiceOrder, Transfer). Each property reads and writes through a static
 * EntityColumn descriptor on the abstract base. Create takes a new entity from the manager and
 * generates its Id. It then sets every column except Inactive from its arguments, adds the entity
 * to the manager and returns it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    public abstract partial class ProductStatusDataRow : Entity
    {
        protected ProductStatusDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only Id gets the extra true argument, and every descriptor names the sealed
        /// ProductStatus type.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductStatus), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ProductStatus), "CompanyCode", typeof(long));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ProductStatus), "Name", typeof(string));
        public static readonly EntityColumn AllowOnNormPoEntityColumn = new EntityColumn(typeof(ProductStatus), "AllowOnNormPo", typeof(bool));
        public static readonly EntityColumn AllowOnSalesEntityColumn = new EntityColumn(typeof(ProductStatus), "AllowOnSales", typeof(bool));
        public static readonly EntityColumn AllowOnSalesOrderEntityColumn = new EntityColumn(typeof(ProductStatus), "AllowOnSalesOrder", typeof(bool));
        public static readonly EntityColumn AllowOnSalesPoEntityColumn = new EntityColumn(typeof(ProductStatus), "AllowOnSalesPo", typeof(bool));
        public static readonly EntityColumn AllowOnServiceOrderEntityColumn = new EntityColumn(typeof(ProductStatus), "AllowOnServiceOrder", typeof(bool));
        public static readonly EntityColumn AllowOnTransferEntityColumn = new EntityColumn(typeof(ProductStatus), "AllowOnTransfer", typeof(bool));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(ProductStatus), "Inactive", typeof(bool));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ProductStatus), "Description", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public bool AllowOnNormPo { get => GetColumnValue<bool>(AllowOnNormPoEntityColumn); set => SetColumnValue(AllowOnNormPoEntityColumn, value); }
        public bool AllowOnSales { get => GetColumnValue<bool>(AllowOnSalesEntityColumn); set => SetColumnValue(AllowOnSalesEntityColumn, value); }
        public bool AllowOnSalesOrder { get => GetColumnValue<bool>(AllowOnSalesOrderEntityColumn); set => SetColumnValue(AllowOnSalesOrderEntityColumn, value); }
        public bool AllowOnSalesPo { get => GetColumnValue<bool>(AllowOnSalesPoEntityColumn); set => SetColumnValue(AllowOnSalesPoEntityColumn, value); }
        public bool AllowOnServiceOrder { get => GetColumnValue<bool>(AllowOnServiceOrderEntityColumn); set => SetColumnValue(AllowOnServiceOrderEntityColumn, value); }
        public bool AllowOnTransfer { get => GetColumnValue<bool>(AllowOnTransferEntityColumn); set => SetColumnValue(AllowOnTransferEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
    }

    public sealed partial class ProductStatus : ProductStatusDataRow
    {
        public ProductStatus(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new status of the company with its name, description and where products of it are allowed, added to the manager.</summary>
        public static ProductStatus Create(PersistenceManager manager, long companyCode, string name, string description, bool allowOnNormPo, bool allowOnSales,
            bool allowOnSalesOrder, bool allowOnSalesPo, bool allowOnServiceOrder, bool allowOnTransfer, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Failures in the steps below are logged together with the passed ExCoreInfo, but only
            // when a logger is given, and are then rethrown with the original stack. Unlike
            // ProductBarcode.Create, no logging level is passed.
            try
            {
                var e = manager.CreateEntity<ProductStatus>();
                // The Id is generated before AddToManager, so the entity enters the manager
                // already holding its id.
                manager.GenerateId(e, ProductStatusDataRow.IdEntityColumn);
                e.CompanyCode = companyCode; e.Name = name; e.Description = description;
                // The six flags are copied one to one from arguments that share the properties'
                // order. Because they are all bool, swapping two arguments at a call site still
                // compiles. For example, Create(pm, 1, "Hold", "Held items", false, true, true,
                // false, false, false, log, info) allows only Sales and SalesOrder.
                e.AllowOnNormPo = allowOnNormPo; e.AllowOnSales = allowOnSales; e.AllowOnSalesOrder = allowOnSalesOrder;
                e.AllowOnSalesPo = allowOnSalesPo; e.AllowOnServiceOrder = allowOnServiceOrder; e.AllowOnTransfer = allowOnTransfer;
                // Inactive is never assigned here and keeps whatever value the new entity starts
                // with.
                e.AddToManager();
                return e;
            }
            catch (Exception ex) { logger?.LogException(ex, exCoreInfo); throw; }
        }
    }
}
