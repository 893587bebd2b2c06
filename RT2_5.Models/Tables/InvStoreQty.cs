/*
 * Maps one row of the InvStoreQty table, the per-store stock record for a product, to typed
 * properties. It also adds lookups for the row's inventory group and product, a factory for new
 * rows, and a server method that adjusts allocated sales-order quantity. Each property reads or
 * writes its static EntityColumn through the Entity base. The lookups and the server method run
 * RdbQuery queries through a PersistenceManager. Create only adds a row to the manager's cache,
 * while UpdateAllocatedForSales fetches rows straight from the data source, adjusts them in memory
 * and calls SaveChanges once at the end.
 */
using System;
using System.Data;
using System.Globalization;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Constants;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class InvStoreQtyDataRow : Entity
    {
        protected InvStoreQtyDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the column built with the extra true argument, and it is the one Create fills with
        /// GenerateId.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvStoreQty), "Id", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvStoreQty), "InvGroupId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(InvStoreQty), "ProductId", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvStoreQty), "CompanyCode", typeof(long));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(InvStoreQty), "SkuExtended", typeof(string));
        /// <summary>
        /// DeffectiveQuantity is spelled this way in both the column name and the property, and
        /// Create takes a parameter of the same name; the column string must match the stored name
        /// exactly.
        /// </summary>
        public static readonly EntityColumn DeffectiveQuantityEntityColumn = new EntityColumn(typeof(InvStoreQty), "DeffectiveQuantity", typeof(int));
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(InvStoreQty), "StoreQuantity", typeof(int));
        public static readonly EntityColumn UseStorePriceEntityColumn = new EntityColumn(typeof(InvStoreQty), "UseStorePrice", typeof(bool));
        public static readonly EntityColumn OnOrderQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "OnOrderQty", typeof(int));
        public static readonly EntityColumn MinEntityColumn = new EntityColumn(typeof(InvStoreQty), "Min", typeof(int));
        public static readonly EntityColumn MaxEntityColumn = new EntityColumn(typeof(InvStoreQty), "Max", typeof(int));
        /// <summary>
        /// ModifyDate is non-nullable, and both Create and UpdateAllocatedForSales stamp it with
        /// DateTime.Now, which is local time.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(InvStoreQty), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn StorePriceEntityColumn = new EntityColumn(typeof(InvStoreQty), "StorePrice", typeof(decimal));
        /// <summary>
        /// LastSold and LastRcvd are nullable, so a row with no sale or receipt reads null here
        /// rather than a default date.
        /// </summary>
        public static readonly EntityColumn LastSoldEntityColumn = new EntityColumn(typeof(InvStoreQty), "LastSold", typeof(DateTime?));
        public static readonly EntityColumn LastRcvdEntityColumn = new EntityColumn(typeof(InvStoreQty), "LastRcvd", typeof(DateTime?));
        public static readonly EntityColumn IsOrderableEntityColumn = new EntityColumn(typeof(InvStoreQty), "IsOrderable", typeof(bool));
        /// <summary>
        /// The transit quantities and the four allocated quantities are independent int columns.
        /// This class derives no available-quantity total from them.
        /// </summary>
        public static readonly EntityColumn InboundTransitQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "InboundTransitQty", typeof(int));
        public static readonly EntityColumn OutboundTransitQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "OutboundTransitQty", typeof(int));
        public static readonly EntityColumn AllocatedLayawayQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "AllocatedLayawayQty", typeof(int));
        /// <summary>
        /// AllocatedSalesOrderQty is the only quantity that UpdateAllocatedForSales changes.
        /// </summary>
        public static readonly EntityColumn AllocatedSalesOrderQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "AllocatedSalesOrderQty", typeof(int));
        public static readonly EntityColumn AllocatedTransferQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "AllocatedTransferQty", typeof(int));
        public static readonly EntityColumn AllocatedWebOrderQtyEntityColumn = new EntityColumn(typeof(InvStoreQty), "AllocatedWebOrderQty", typeof(int));
        public static readonly EntityColumn BinInfoEntityColumn = new EntityColumn(typeof(InvStoreQty), "BinInfo", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public int DeffectiveQuantity { get => GetColumnValue<int>(DeffectiveQuantityEntityColumn); set => SetColumnValue(DeffectiveQuantityEntityColumn, value); }
        public int StoreQuantity { get => GetColumnValue<int>(StoreQuantityEntityColumn); set => SetColumnValue(StoreQuantityEntityColumn, value); }
        public bool UseStorePrice { get => GetColumnValue<bool>(UseStorePriceEntityColumn); set => SetColumnValue(UseStorePriceEntityColumn, value); }
        public int OnOrderQty { get => GetColumnValue<int>(OnOrderQtyEntityColumn); set => SetColumnValue(OnOrderQtyEntityColumn, value); }
        public int Min { get => GetColumnValue<int>(MinEntityColumn); set => SetColumnValue(MinEntityColumn, value); }
        public int Max { get => GetColumnValue<int>(MaxEntityColumn); set => SetColumnValue(MaxEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public decimal StorePrice { get => GetColumnValue<decimal>(StorePriceEntityColumn); set => SetColumnValue(StorePriceEntityColumn, value); }
        public DateTime? LastSold { get => GetColumnValue<DateTime?>(LastSoldEntityColumn); set => SetColumnValue(LastSoldEntityColumn, value); }
        public DateTime? LastRcvd { get => GetColumnValue<DateTime?>(LastRcvdEntityColumn); set => SetColumnValue(LastRcvdEntityColumn, value); }
        public bool IsOrderable { get => GetColumnValue<bool>(IsOrderableEntityColumn); set => SetColumnValue(IsOrderableEntityColumn, value); }
        public int InboundTransitQty { get => GetColumnValue<int>(InboundTransitQtyEntityColumn); set => SetColumnValue(InboundTransitQtyEntityColumn, value); }
        public int OutboundTransitQty { get => GetColumnValue<int>(OutboundTransitQtyEntityColumn); set => SetColumnValue(OutboundTransitQtyEntityColumn, value); }
        public int AllocatedLayawayQty { get => GetColumnValue<int>(AllocatedLayawayQtyEntityColumn); set => SetColumnValue(AllocatedLayawayQtyEntityColumn, value); }
        public int AllocatedSalesOrderQty { get => GetColumnValue<int>(AllocatedSalesOrderQtyEntityColumn); set => SetColumnValue(AllocatedSalesOrderQtyEntityColumn, value); }
        public int AllocatedTransferQty { get => GetColumnValue<int>(AllocatedTransferQtyEntityColumn); set => SetColumnValue(AllocatedTransferQtyEntityColumn, value); }
        public int AllocatedWebOrderQty { get => GetColumnValue<int>(AllocatedWebOrderQtyEntityColumn); set => SetColumnValue(AllocatedWebOrderQtyEntityColumn, value); }
        public string BinInfo { get => GetColumnValue<string>(BinInfoEntityColumn); set => SetColumnValue(BinInfoEntityColumn, value); }
    }

    public sealed partial class InvStoreQty : InvStoreQtyDataRow
    {
        public InvStoreQty(DataRowBuilder builder) : base(builder) { }

        /// <summary>
        /// Each read runs a new query on the manager for the InvGroup whose InvGroupId equals this
        /// row's InvGroupId. When no group matches, the result is the manager's null entity, which
        /// callers can test with IsNullEntity, as UpdateAllocatedForSales does for its own rows.
        /// </summary>
        public InvGroup InvGroup =>
            PersistenceManager.GetEntity<InvGroup>(new RdbQuery(typeof(InvGroup), InvGroupDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, InvGroupId));

        /// <summary>
        /// Like InvGroup, this runs a query on every access, matching the Product's Id column to
        /// ProductId, and gives the null entity when nothing matches.
        /// </summary>
        public Product Product =>
            PersistenceManager.GetEntity<Product>(new RdbQuery(typeof(Product), ProductDataRow.IdEntityColumn, EntityQueryOp.EQ, ProductId));

        /// <summary>A new store quantity row for a product in a store, added to the manager.</summary>
        public static InvStoreQty Create(PersistenceManager manager, long companyCode, long invGroupId, long productId, string skuExtended,
            int storeQuantity, int onOrderQty, int deffectiveQuantity, int min, int max)
        {
            // CreateEntity builds the row, and the id and column values are filled in before
            // AddToManager attaches it.
            var e = manager.CreateEntity<InvStoreQty>();
            // GenerateId fills the Id column on the new entity before any other value is set, so
            // the row has its key by the time it joins the manager.
            manager.GenerateId(e, IdEntityColumn);
            e.CompanyCode = companyCode;
            e.InvGroupId = invGroupId;
            e.ProductId = productId;
            e.SkuExtended = skuExtended;
            e.StoreQuantity = storeQuantity;
            e.OnOrderQty = onOrderQty;
            e.DeffectiveQuantity = deffectiveQuantity;
            e.Min = min;
            e.Max = max;
            // ModifyDate is set to the local time of creation. The columns this method does not
            // take, such as the allocated and transit quantities, are left at whatever the new row
            // holds.
            e.ModifyDate = DateTime.Now;
            // AddToManager puts the row into the manager's cache as a new entity. Nothing is
            // written to the database until a later save.
            e.AddToManager();
            return e;
        }

        /// <summary>Server method: args are the company code and the changes as "InvStoreQtyId,QuantityChange,ActionType"
        /// triples joined by ';'. Each change allocates (ActionType 0) or releases (1) sales-order quantity on the
        /// company's store quantity row; the rows are saved together. Answers the number of rows changed.</summary>
        public static object UpdateAllocatedForSales(PersistenceManager manager, params object[] args)
        {
            // args must hold at least two entries: the company code, convertible to long, and the
            // change text. Fewer entries throw before any row is touched.
            long companyCode = Convert.ToInt64(args[0]);
            string updates = Convert.ToString(args[1]);
            var changed = new EntityList<Entity>();
            // A null or empty text gives no triples, so nothing is saved and the method answers 0.
            // RemoveEmptyEntries also drops empty pieces from doubled or trailing ';' characters.
            foreach (var triple in (updates ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = triple.Split(',');
                // A piece without exactly three comma-separated values is skipped silently rather
                // than failing the call.
                if (parts.Length != 3) continue;
                // A non-numeric id, change or action throws here. Because SaveChanges runs only
                // after the loop, a bad triple anywhere in the text means no row from the call is
                // saved.
                long id = long.Parse(parts[0]);
                // The change is parsed as a decimal with the invariant culture and then cast to
                // int, which drops the fraction toward zero. For example, "2.9" gives 2 and "-1.5"
                // gives -1. A value beyond the int range throws on the cast.
                int change = (int)decimal.Parse(parts[1], CultureInfo.InvariantCulture);
                int action = int.Parse(parts[2]);
                var query = new RdbQuery(typeof(InvStoreQty), IdEntityColumn, EntityQueryOp.EQ, id);
                query.AddClause(CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                // The query matches both the id and the company code, and DataSourceOnly reads the
                // row from the data source rather than the manager's cache.
                var qty = manager.GetEntity<InvStoreQty>(query, QueryStrategy.DataSourceOnly);
                // An id that does not exist, or that belongs to another company, gives the null
                // entity and is skipped.
                if (qty.IsNullEntity) continue;
                // Only the Release value subtracts; every other action value adds. For example,
                // "7,2.9,0;8,5,1" adds 2 to row 7 and subtracts 5 from row 8, and the method
                // answers 2.
                qty.AllocatedSalesOrderQty += action == UpdateAllocatedForSalesViewModel.Release ? -change : change;
                qty.ModifyDate = DateTime.Now;
                // The Contains check keeps a row that is named in more than one triple from
                // entering the save list twice.
                if (!changed.Contains(qty)) changed.Add(qty);
            }
            // SaveChanges is called only when at least one row changed, so an empty or fully
            // skipped text causes no save call.
            if (changed.Count > 0) manager.SaveChanges(changed);
            // The answer is the count of distinct rows in the save list, boxed as object, not the
            // number of triples parsed.
            return changed.Count;
        }
    }
}
