/*
 * Presents one row of a product cost change audit view as a typed object, one property per column.
 * Each static EntityColumn descriptor pairs a column name with its CLR type. The matching property
 * passes that descriptor to the inherited GetColumnValue or SetColumnValue, so the row's values
 * are held by the Entity base and not by fields here. The abstract DataRow class holds every
 * column; the sealed class adds only a constructor and is the type the descriptors name in typeof.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductCostChangeAuditDataRow : Entity
    {
        /// <summary>
        /// Protected so only derived rows call it; DataRowBuilder has no public constructor, so
        /// these rows come from System.Data table code that supplies the builder, not from a plain
        /// new with arguments of your own.
        /// </summary>
        protected viewProductCostChangeAuditDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor in this class built with the extra true argument; every other
        /// column uses the three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "ProductId", typeof(long));
        public static readonly EntityColumn AdjustmentSourceEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "AdjustmentSource", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "Description", typeof(string));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "Name", typeof(string));
        /// <summary>
        /// The row stores the average cost before the change (PreviousAverageCost) and after it
        /// (NewAverageCost), plus the new vendor cost. Nothing in this class computes a difference,
        /// so a caller wanting the change from 10.00 to 12.50 subtracts the two itself to get 2.50.
        /// </summary>
        public static readonly EntityColumn NewAverageCostEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "NewAverageCost", typeof(decimal));
        public static readonly EntityColumn NewProductVendorCostEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "NewProductVendorCost", typeof(decimal));
        public static readonly EntityColumn PreviousAverageCostEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "PreviousAverageCost", typeof(decimal));
        public static readonly EntityColumn ReceivingNumEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "ReceivingNum", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "SkuExtended", typeof(string));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(viewProductCostChangeAudit), "UserName", typeof(string));
        /// <summary>
        /// Each property's type argument to GetColumnValue is written separately from the typeof in
        /// its descriptor; when a column's type changes, both places must be edited together, as
        /// nothing here ties them.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// Typed as plain DateTime, so this property has no null to hand back for CreateDate.
        /// </summary>
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string AdjustmentSource { get => GetColumnValue<string>(AdjustmentSourceEntityColumn); set => SetColumnValue(AdjustmentSourceEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public decimal NewAverageCost { get => GetColumnValue<decimal>(NewAverageCostEntityColumn); set => SetColumnValue(NewAverageCostEntityColumn, value); }
        public decimal NewProductVendorCost { get => GetColumnValue<decimal>(NewProductVendorCostEntityColumn); set => SetColumnValue(NewProductVendorCostEntityColumn, value); }
        public decimal PreviousAverageCost { get => GetColumnValue<decimal>(PreviousAverageCostEntityColumn); set => SetColumnValue(PreviousAverageCostEntityColumn, value); }
        public string ReceivingNum { get => GetColumnValue<string>(ReceivingNumEntityColumn); set => SetColumnValue(ReceivingNumEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public string UserName { get => GetColumnValue<string>(UserNameEntityColumn); set => SetColumnValue(UserNameEntityColumn, value); }
    }

    public sealed partial class viewProductCostChangeAudit : viewProductCostChangeAuditDataRow
    {
        /// <summary>
        /// The sealed concrete row passes the builder straight to the base and declares no columns
        /// of its own; being partial, it can be extended in other declarations of the same class.
        /// </summary>
        public viewProductCostChangeAudit(DataRowBuilder builder) : base(builder) { }
    }
}
