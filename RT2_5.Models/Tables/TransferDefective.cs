/*
 * Maps a table row holding an Id and a CompanyCode onto an entity. The abstract DataRow base holds
 * the shared column descriptors and the typed accessors over them, and the sealed
 * TransferDefective is the concrete type created from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class TransferDefectiveDataRow : Entity
    {
        protected TransferDefectiveDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column here declared with the trailing true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransferDefective), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransferDefective), "CompanyCode", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class TransferDefective : TransferDefectiveDataRow
    {
        public TransferDefective(DataRowBuilder builder) : base(builder) { }
    }
}
