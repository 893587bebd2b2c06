/*
 * Maps a printer type row with an Id and a type name, and lets a type list its printer layouts.
 * The PrinterLayouts property builds an RdbQuery that matches PrinterLayout's PrinterTypeId column
 * to this row's Id and hands it to the entity's PersistenceManager, building a new query on each
 * read.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class PrinterTypeDataRow : Entity
    {
        protected PrinterTypeDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// PrinterLayouts compares each layout's PrinterTypeId with the Id value stored in this
        /// column.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PrinterType), "Id", typeof(long), true);
        public static readonly EntityColumn TypeNameEntityColumn = new EntityColumn(typeof(PrinterType), "TypeName", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string TypeName { get => GetColumnValue<string>(TypeNameEntityColumn); set => SetColumnValue(TypeNameEntityColumn, value); }
    }

    public sealed partial class PrinterType : PrinterTypeDataRow
    {
        public PrinterType(DataRowBuilder builder) : base(builder) { }

        /// <summary>The PrinterLayout rows whose PrinterTypeId is this row's Id.</summary>
        public EntityList<PrinterLayout> PrinterLayouts => PersistenceManager.GetEntities<PrinterLayout>(new RdbQuery(typeof(PrinterLayout), PrinterLayoutDataRow.PrinterTypeIdEntityColumn, EntityQueryOp.EQ, Id));
    }
}
