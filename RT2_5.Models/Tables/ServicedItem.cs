/*
 * Gives one ServicedItem record typed access to its columns. Each static EntityColumn pairs a
 * column name with its CLR type, and each property reads or writes that column through
 * GetColumnValue and SetColumnValue. The abstract DataRow class holds every column and accessor.
 * The sealed ServicedItem only passes its DataRowBuilder up, leaving room in its partial
 * declaration for extra members.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ServicedItemDataRow : Entity
    {
        /// <summary>
        /// Protected, so only derived classes such as ServicedItem can build this base from a
        /// DataRowBuilder.
        /// </summary>
        protected ServicedItemDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ServicedItem), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ServicedItem), "CompanyCode", typeof(long));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(ServicedItem), "CustomerCode", typeof(long));
        public static readonly EntityColumn IdNumberEntityColumn = new EntityColumn(typeof(ServicedItem), "IdNumber", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(ServicedItem), "ProductId", typeof(long));
        public static readonly EntityColumn SerialNumberIdEntityColumn = new EntityColumn(typeof(ServicedItem), "SerialNumberId", typeof(long));
        /// <summary>
        /// The property name plays no part in the mapping. The string inside IdEntityColumn decides
        /// which column is read, so renaming the property alone does not change the column it
        /// reaches.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public string IdNumber { get => GetColumnValue<string>(IdNumberEntityColumn); set => SetColumnValue(IdNumberEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public long SerialNumberId { get => GetColumnValue<long>(SerialNumberIdEntityColumn); set => SetColumnValue(SerialNumberIdEntityColumn, value); }
    }

    public sealed partial class ServicedItem : ServicedItemDataRow
    {
        public ServicedItem(DataRowBuilder builder) : base(builder) { }
    }
}
