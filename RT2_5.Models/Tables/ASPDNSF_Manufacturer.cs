/*
 * Describes a manufacturer row as an IdeaBlade entity. Static EntityColumn descriptors give each
 * column its name and CLR type. Each property reads or writes the row through GetColumnValue and
 * SetColumnValue with its descriptor, so no value is held in a field of the class. The sealed
 * subclass adds only the public constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ASPDNSF_ManufacturerDataRow : Entity
    {
        protected ASPDNSF_ManufacturerDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ASPDNSF_Manufacturer), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ASPDNSF_Manufacturer), "CompanyCode", typeof(long));
        /// <summary>
        /// ManufacturerID is declared as int, unlike the long Id and CompanyCode, so its accessor's
        /// type argument must stay int to match this descriptor.
        /// </summary>
        public static readonly EntityColumn ManufacturerIDEntityColumn = new EntityColumn(typeof(ASPDNSF_Manufacturer), "ManufacturerID", typeof(int));
        /// <summary>
        /// ManufacturerGUID is kept as a string column, not as a Guid.
        /// </summary>
        public static readonly EntityColumn ManufacturerGUIDEntityColumn = new EntityColumn(typeof(ASPDNSF_Manufacturer), "ManufacturerGUID", typeof(string));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ASPDNSF_Manufacturer), "Name", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public int ManufacturerID { get => GetColumnValue<int>(ManufacturerIDEntityColumn); set => SetColumnValue(ManufacturerIDEntityColumn, value); }
        public string ManufacturerGUID { get => GetColumnValue<string>(ManufacturerGUIDEntityColumn); set => SetColumnValue(ManufacturerGUIDEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
    }

    public sealed partial class ASPDNSF_Manufacturer : ASPDNSF_ManufacturerDataRow
    {
        public ASPDNSF_Manufacturer(DataRowBuilder builder) : base(builder) { }
    }
}
