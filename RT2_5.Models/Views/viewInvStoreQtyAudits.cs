/*
 * Exposes one row of inventory quantity audit data as typed properties. Static EntityColumn
 * descriptors name each column and its type, and each property reads and writes its column through
 * Entity's GetColumnValue and SetColumnValue. The abstract base carries all the columns, and the
 * sealed subclass only supplies the public constructor. System is imported for the DateTime
 * column.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewInvStoreQtyAuditsDataRow : Entity
    {
        /// <summary>
        /// Only reachable through the sealed subclass's constructor, which passes its
        /// DataRowBuilder through unchanged.
        /// </summary>
        protected viewInvStoreQtyAuditsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewInvStoreQtyAudits), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewInvStoreQtyAudits), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn DocTypeEntityColumn = new EntityColumn(typeof(viewInvStoreQtyAudits), "DocType", typeof(string));
        /// <summary>
        /// Id is the only column here declared with the extra true argument; the others use the
        /// three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyAudits), "Id", typeof(long), true);
        /// <summary>
        /// The type given here must agree with the getter's type argument: Increment is declared
        /// bool and read with GetColumnValue&lt;bool&gt;.
        /// </summary>
        public static readonly EntityColumn IncrementEntityColumn = new EntityColumn(typeof(viewInvStoreQtyAudits), "Increment", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyAudits), "InvGroupId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyAudits), "ProductId", typeof(long));
        public static readonly EntityColumn QtyTypeIdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyAudits), "QtyTypeId", typeof(long));
        public static readonly EntityColumn ReasonIdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyAudits), "ReasonId", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// CreateDate is a non-nullable DateTime, so the property type gives callers no way to
        /// express an absent date.
        /// </summary>
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public string DocType { get => GetColumnValue<string>(DocTypeEntityColumn); set => SetColumnValue(DocTypeEntityColumn, value); }
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool Increment { get => GetColumnValue<bool>(IncrementEntityColumn); set => SetColumnValue(IncrementEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public long QtyTypeId { get => GetColumnValue<long>(QtyTypeIdEntityColumn); set => SetColumnValue(QtyTypeIdEntityColumn, value); }
        public long ReasonId { get => GetColumnValue<long>(ReasonIdEntityColumn); set => SetColumnValue(ReasonIdEntityColumn, value); }
    }

    public sealed partial class viewInvStoreQtyAudits : viewInvStoreQtyAuditsDataRow
    {
        public viewInvStoreQtyAudits(DataRowBuilder builder) : base(builder) { }
    }
}
