/*
 * Maps product case definition rows to entities. Each row holds a case product, a unit product and
 * a CaseQty, scoped by CompanyCode, along with create and modify timestamps. Each property reads
 * and writes its column through a static EntityColumn descriptor declared on the abstract base,
 * and the sealed subclass adds only the public DataRowBuilder constructor. No code here sets
 * CreateDate or ModifyDate or checks CaseQty, so any such values come from outside this class.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ProductCaseDefDataRow : Entity
    {
        protected ProductCaseDefDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only the Id descriptor carries the extra true argument, and every descriptor names the
        /// sealed ProductCaseDef type.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductCaseDef), "Id", typeof(long), true);
        public static readonly EntityColumn CaseProductIdEntityColumn = new EntityColumn(typeof(ProductCaseDef), "CaseProductId", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ProductCaseDef), "CompanyCode", typeof(long));
        public static readonly EntityColumn UnitProductIdEntityColumn = new EntityColumn(typeof(ProductCaseDef), "UnitProductId", typeof(long));
        public static readonly EntityColumn CaseQtyEntityColumn = new EntityColumn(typeof(ProductCaseDef), "CaseQty", typeof(int));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(ProductCaseDef), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(ProductCaseDef), "ModifyDate", typeof(DateTime));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CaseProductId { get => GetColumnValue<long>(CaseProductIdEntityColumn); set => SetColumnValue(CaseProductIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long UnitProductId { get => GetColumnValue<long>(UnitProductIdEntityColumn); set => SetColumnValue(UnitProductIdEntityColumn, value); }
        /// <summary>
        /// Value columns are read with GetColumnValue&lt;T&gt; using the same type given to their
        /// descriptor: int here, and DateTime for the two dates below.
        /// </summary>
        public int CaseQty { get => GetColumnValue<int>(CaseQtyEntityColumn); set => SetColumnValue(CaseQtyEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
    }

    public sealed partial class ProductCaseDef : ProductCaseDefDataRow
    {
        public ProductCaseDef(DataRowBuilder builder) : base(builder) { }
    }
}
