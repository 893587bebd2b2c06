/*
 * Stores a saved layout for a named control as a row managed by an IdeaBlade PersistenceManager.
 * The abstract data-row class declares one static descriptor per column and a property that reads
 * and writes through it. The sealed class adds a Create factory. Create builds the entity, gets
 * its Id from the manager, fills the identifying and layout fields, stamps ModifyDate and then
 * adds the entity to the manager, so it enters the manager fully set.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class LayoutDataRow : Entity
    {
        protected LayoutDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Layout), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Layout), "CompanyCode", typeof(long));
        /// <summary>
        /// EmployeeId, InvGroupId and WorkstationId are nullable; Create fills only EmployeeId, and
        /// the other two stay unset on rows it makes.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(Layout), "EmployeeId", typeof(long?));
        public static readonly EntityColumn ControlNameEntityColumn = new EntityColumn(typeof(Layout), "ControlName", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(Layout), "InvGroupId", typeof(long?));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(Layout), "WorkstationId", typeof(long?));
        public static readonly EntityColumn LayoutNameEntityColumn = new EntityColumn(typeof(Layout), "LayoutName", typeof(string));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Layout), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn IsUserLayoutEntityColumn = new EntityColumn(typeof(Layout), "IsUserLayout", typeof(bool));
        public static readonly EntityColumn LayoutJsonEntityColumn = new EntityColumn(typeof(Layout), "LayoutJson", typeof(string));
        public static readonly EntityColumn SaveFiltersEntityColumn = new EntityColumn(typeof(Layout), "SaveFilters", typeof(bool));
        public static readonly EntityColumn FilterInfoEntityColumn = new EntityColumn(typeof(Layout), "FilterInfo", typeof(string));
        public static readonly EntityColumn ReportDisplayNameEntityColumn = new EntityColumn(typeof(Layout), "ReportDisplayName", typeof(string));
        public static readonly EntityColumn LayoutXMLEntityColumn = new EntityColumn(typeof(Layout), "LayoutXML", typeof(string));
        public static readonly EntityColumn CollapsedStateStreamEntityColumn = new EntityColumn(typeof(Layout), "CollapsedStateStream", typeof(byte[]));
        /// <summary>
        /// Each property goes through its own descriptor, with the getter's type argument matching
        /// the type declared for that column.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? EmployeeId { get => GetColumnValue<long?>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public string ControlName { get => GetColumnValue<string>(ControlNameEntityColumn); set => SetColumnValue(ControlNameEntityColumn, value); }
        public long? InvGroupId { get => GetColumnValue<long?>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long? WorkstationId { get => GetColumnValue<long?>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public string LayoutName { get => GetColumnValue<string>(LayoutNameEntityColumn); set => SetColumnValue(LayoutNameEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public bool IsUserLayout { get => GetColumnValue<bool>(IsUserLayoutEntityColumn); set => SetColumnValue(IsUserLayoutEntityColumn, value); }
        public string LayoutJson { get => GetColumnValue<string>(LayoutJsonEntityColumn); set => SetColumnValue(LayoutJsonEntityColumn, value); }
        public bool SaveFilters { get => GetColumnValue<bool>(SaveFiltersEntityColumn); set => SetColumnValue(SaveFiltersEntityColumn, value); }
        public string FilterInfo { get => GetColumnValue<string>(FilterInfoEntityColumn); set => SetColumnValue(FilterInfoEntityColumn, value); }
        public string ReportDisplayName { get => GetColumnValue<string>(ReportDisplayNameEntityColumn); set => SetColumnValue(ReportDisplayNameEntityColumn, value); }
        public string LayoutXML { get => GetColumnValue<string>(LayoutXMLEntityColumn); set => SetColumnValue(LayoutXMLEntityColumn, value); }
        public byte[] CollapsedStateStream { get => GetColumnValue<byte[]>(CollapsedStateStreamEntityColumn); set => SetColumnValue(CollapsedStateStreamEntityColumn, value); }
    }

    public sealed partial class Layout : LayoutDataRow
    {
        public Layout(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new saved layout of a control, added to the manager.</summary>
        public static Layout Create(PersistenceManager manager, long companyCode, string controlName, string layoutName, string layoutXml, bool isUserLayout, long employeeId)
        {
            var e = manager.CreateEntity<Layout>();
            // The Id is generated first so it is in place before the fields are filled and before
            // AddToManager.
            manager.GenerateId(e, IdEntityColumn);
            e.CompanyCode = companyCode;
            e.ControlName = controlName;
            e.LayoutName = layoutName;
            // Create stores layout content only in LayoutXML; LayoutJson, FilterInfo, SaveFilters,
            // ReportDisplayName and CollapsedStateStream are left for callers to set on the
            // returned entity.
            e.LayoutXML = layoutXml;
            e.IsUserLayout = isUserLayout;
            // The long argument widens to long? here, so EmployeeId is never null on a layout made
            // by Create, whether isUserLayout is true or false.
            e.EmployeeId = employeeId;
            // ModifyDate is local time from DateTime.Now and is set only here; the property setter
            // does not refresh it, so code that changes a layout later must set it again.
            e.ModifyDate = DateTime.Now;
            e.AddToManager();
            return e;
        }
    }
}
