/*
 * Wraps a row holding only CompanyCode, read and written as a long through a descriptor bound to
 * the sealed WorkOrderPrintSetting.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class WorkOrderPrintSettingDataRow : Entity
    {
        protected WorkOrderPrintSettingDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// No column here gets the trailing true argument that the Id columns in sibling classes
        /// carry.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WorkOrderPrintSetting), "CompanyCode", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class WorkOrderPrintSetting : WorkOrderPrintSettingDataRow
    {
        public WorkOrderPrintSetting(DataRowBuilder builder) : base(builder) { }
    }
}
