/*
 * Maps one tender type row onto typed properties: its accepted and custom flags, its company code
 * and its text name. TenderTypeDataRow holds the static descriptors and accessors. TenderType adds
 * only the constructor, and no navigation links tender types to other rows here.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class TenderTypeDataRow : Entity
    {
        protected TenderTypeDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The descriptors name the entity class by its full global:: path. This reads
        /// unambiguously beside the string property that is also called TenderType.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.TenderType), "Id", typeof(long), true);
        public static readonly EntityColumn AcceptedEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.TenderType), "Accepted", typeof(bool));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.TenderType), "CompanyCode", typeof(long));
        public static readonly EntityColumn IsCustomTenderEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.TenderType), "IsCustomTender", typeof(bool));
        /// <summary>
        /// The TenderType column is a free string with no set of allowed values checked here.
        /// Accepted and IsCustomTender are independent booleans, with no rule linking them.
        /// </summary>
        public static readonly EntityColumn TenderTypeEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.TenderType), "TenderType", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool Accepted { get => GetColumnValue<bool>(AcceptedEntityColumn); set => SetColumnValue(AcceptedEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool IsCustomTender { get => GetColumnValue<bool>(IsCustomTenderEntityColumn); set => SetColumnValue(IsCustomTenderEntityColumn, value); }
        public string TenderType { get => GetColumnValue<string>(TenderTypeEntityColumn); set => SetColumnValue(TenderTypeEntityColumn, value); }
    }

    public sealed partial class TenderType : TenderTypeDataRow
    {
        public TenderType(DataRowBuilder builder) : base(builder) { }
    }
}
