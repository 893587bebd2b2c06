/*
 * Exposes the five columns of viewStoreQtyAudit (long ids, a DateTime and a string) as typed
 * properties. Each column is declared once as a shared static EntityColumn whose type matches its
 * property. Reads and writes go through the inherited GetColumnValue and SetColumnValue. The
 * sealed subclass supplies the public DataRowBuilder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewStoreQtyAuditDataRow : Entity
    {
        protected viewStoreQtyAuditDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the one column in this view given the extra true flag.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewStoreQtyAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewStoreQtyAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewStoreQtyAudit), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewStoreQtyAudit), "InvGroupId", typeof(long));
        /// <summary>
        /// SkuExtended is the only reference-typed column here, so its property type admits null
        /// where the long and DateTime ones do not.
        /// </summary>
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewStoreQtyAudit), "SkuExtended", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
    }

    public sealed partial class viewStoreQtyAudit : viewStoreQtyAuditDataRow
    {
        public viewStoreQtyAudit(DataRowBuilder builder) : base(builder) { }
    }
}
