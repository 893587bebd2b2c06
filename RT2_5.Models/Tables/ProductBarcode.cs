/*
 * Maps product barcode rows (Id, Barcode, CompanyCode, Inactive, ProductId) to entities whose
 * properties read and write through static EntityColumn descriptors, and adds a Create factory.
 * Create asks the manager for a new entity, generates its Id, fills in the company, product and
 * barcode values, then adds it to the manager and returns it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract partial class ProductBarcodeDataRow : Entity
    {
        protected ProductBarcodeDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductBarcode), "Id", typeof(long), true);
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(ProductBarcode), "Barcode", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ProductBarcode), "CompanyCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(ProductBarcode), "Inactive", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(ProductBarcode), "ProductId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Barcode { get => GetColumnValue<string>(BarcodeEntityColumn); set => SetColumnValue(BarcodeEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class ProductBarcode : ProductBarcodeDataRow
    {
        public ProductBarcode(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new barcode of the product, added to the manager.</summary>
        public static ProductBarcode Create(PersistenceManager manager, long companyCode, long productId, string barcode, ILoggingService logger, string loggingLevel)
        {
            // Any failure in the steps below is logged at the passed level, but only when a logger
            // is given. It is then rethrown with its original stack, so the caller still sees the
            // exception.
            try
            {
                var e = manager.CreateEntity<ProductBarcode>();
                // The Id is generated before the entity is added to the manager, so the entity
                // enters the manager already holding its id.
                manager.GenerateId(e, ProductBarcodeDataRow.IdEntityColumn);
                // Inactive is not set here and keeps whatever value the new entity starts with.
                e.CompanyCode = companyCode; e.ProductId = productId; e.Barcode = barcode;
                e.AddToManager();
                return e;
            }
            catch (Exception ex) { logger?.LogException(ex, loggingLevel: loggingLevel); throw; }
        }
    }
}
