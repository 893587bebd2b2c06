/*
 * Maps one row of the FillRequest table, tying a product to a company, an inventory group and a
 * workstation, to typed properties. Each static EntityColumn pairs a column name with its type,
 * and the matching property reads or writes it through the Entity base. The sealed class is the
 * concrete type built from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class FillRequestDataRow : Entity
    {
        protected FillRequestDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(FillRequest), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(FillRequest), "CompanyCode", typeof(long));
        /// <summary>
        /// InvGroupId and WorkstationId are both non-nullable longs, so every request row carries a
        /// value for each.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(FillRequest), "InvGroupId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(FillRequest), "WorkstationId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(FillRequest), "ProductId", typeof(long));
        /// <summary>
        /// IsProcessed is a plain bool the row only stores. Nothing in this class sets it or
        /// filters on it, so whatever handles the requests must update it.
        /// </summary>
        public static readonly EntityColumn IsProcessedEntityColumn = new EntityColumn(typeof(FillRequest), "IsProcessed", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public bool IsProcessed { get => GetColumnValue<bool>(IsProcessedEntityColumn); set => SetColumnValue(IsProcessedEntityColumn, value); }
    }

    public sealed partial class FillRequest : FillRequestDataRow
    {
        public FillRequest(DataRowBuilder builder) : base(builder) { }
    }
}
