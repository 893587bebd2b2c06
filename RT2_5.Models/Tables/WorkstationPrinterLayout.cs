/*
 * Maps a row holding a PrinterLayoutId and a WorkstationId together with CompanyCode, IsEnabled,
 * PrinterName, CashDrawerCode and an int HorizontalAdjustent. Besides the typed column properties,
 * the sealed class adds two read-only lookups. These turn the two ids into entities by querying
 * through the PersistenceManager on every access, using RdbQuery from the Rdb namespace.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class WorkstationPrinterLayoutDataRow : Entity
    {
        protected WorkstationPrinterLayoutDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column here given the trailing true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "CompanyCode", typeof(long));
        public static readonly EntityColumn IsEnabledEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "IsEnabled", typeof(bool));
        public static readonly EntityColumn PrinterLayoutIdEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "PrinterLayoutId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "WorkstationId", typeof(long));
        public static readonly EntityColumn CashDrawerCodeEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "CashDrawerCode", typeof(string));
        /// <summary>
        /// The descriptor uses the string, not the property name, so the column name must stay
        /// spelled HorizontalAdjustent as written.
        /// </summary>
        public static readonly EntityColumn HorizontalAdjustentEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "HorizontalAdjustent", typeof(int));
        public static readonly EntityColumn PrinterNameEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "PrinterName", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool IsEnabled { get => GetColumnValue<bool>(IsEnabledEntityColumn); set => SetColumnValue(IsEnabledEntityColumn, value); }
        public long PrinterLayoutId { get => GetColumnValue<long>(PrinterLayoutIdEntityColumn); set => SetColumnValue(PrinterLayoutIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public string CashDrawerCode { get => GetColumnValue<string>(CashDrawerCodeEntityColumn); set => SetColumnValue(CashDrawerCodeEntityColumn, value); }
        public int HorizontalAdjustent { get => GetColumnValue<int>(HorizontalAdjustentEntityColumn); set => SetColumnValue(HorizontalAdjustentEntityColumn, value); }
        public string PrinterName { get => GetColumnValue<string>(PrinterNameEntityColumn); set => SetColumnValue(PrinterNameEntityColumn, value); }
    }

    public sealed partial class WorkstationPrinterLayout : WorkstationPrinterLayoutDataRow
    {
        /// <summary>
        /// The sealed class passes the builder on and adds only the two lookups below.
        /// </summary>
        public WorkstationPrinterLayout(DataRowBuilder builder) : base(builder) { }

        /// <summary>The PrinterLayout this row's PrinterLayoutId points to, or the null PrinterLayout.</summary>
        public PrinterLayout PrinterLayout => PersistenceManager.GetEntity<PrinterLayout>(new RdbQuery(typeof(PrinterLayout), PrinterLayoutDataRow.IdEntityColumn, EntityQueryOp.EQ, PrinterLayoutId));

        /// <summary>The Workstation this row's WorkstationId points to, or the null Workstation.</summary>
        public Workstation Workstation => PersistenceManager.GetEntity<Workstation>(new RdbQuery(typeof(Workstation), WorkstationDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, WorkstationId));
    }
}
