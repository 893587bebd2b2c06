/*
 * Maps one SMS text template row onto typed properties through IdeaBlade entity columns.
 * SmsTextTemplateDataRow declares one static EntityColumn descriptor per column, plus a property
 * that reads or writes the current row through that descriptor. SmsTextTemplate is the sealed
 * concrete class, built from the same DataRowBuilder, and adds nothing else. No navigation to
 * other rows is defined for templates.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class SmsTextTemplateDataRow : Entity
    {
        /// <summary>
        /// Protected, so rows are only ever built through the SmsTextTemplate subclass, which
        /// passes its builder straight up to Entity.
        /// </summary>
        protected SmsTextTemplateDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The descriptors are static and shared by every row. Id is the only one here given the
        /// extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "CompanyCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "Inactive", typeof(bool));
        /// <summary>
        /// MessageTypeEnum and OrderTypeEnum are stored as plain ints, so no enum range is checked
        /// when they are set.
        /// </summary>
        public static readonly EntityColumn MessageTypeEnumEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "MessageTypeEnum", typeof(int));
        public static readonly EntityColumn OrderTypeEnumEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "OrderTypeEnum", typeof(int));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn TextBodyEntityColumn = new EntityColumn(typeof(SmsTextTemplate), "TextBody", typeof(string));
        /// <summary>
        /// Each accessor's generic argument matches the typeof in its descriptor, such as long for
        /// Id and string for TextBody. Change both together if a column's type changes.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public int MessageTypeEnum { get => GetColumnValue<int>(MessageTypeEnumEntityColumn); set => SetColumnValue(MessageTypeEnumEntityColumn, value); }
        public int OrderTypeEnum { get => GetColumnValue<int>(OrderTypeEnumEntityColumn); set => SetColumnValue(OrderTypeEnumEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public string TextBody { get => GetColumnValue<string>(TextBodyEntityColumn); set => SetColumnValue(TextBodyEntityColumn, value); }
    }

    public sealed partial class SmsTextTemplate : SmsTextTemplateDataRow
    {
        public SmsTextTemplate(DataRowBuilder builder) : base(builder) { }
    }
}
