/*
 * Row type pairing a long PkId with a string Display, both declared on the abstract base and
 * accessed by name through static descriptors.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetGeneralLookupDataRow : Entity
    {
        protected procGetGeneralLookupDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Both descriptors name the sealed procGetGeneralLookup as owner; each property passes its
        /// own descriptor to GetColumnValue or SetColumnValue, so the name strings here are what
        /// the properties read and write by.
        /// </summary>
        public static readonly EntityColumn PkIdEntityColumn = new EntityColumn(typeof(procGetGeneralLookup), "PkId", typeof(long));
        public static readonly EntityColumn DisplayEntityColumn = new EntityColumn(typeof(procGetGeneralLookup), "Display", typeof(string));
        public long PkId { get => GetColumnValue<long>(PkIdEntityColumn); set => SetColumnValue(PkIdEntityColumn, value); }
        public string Display { get => GetColumnValue<string>(DisplayEntityColumn); set => SetColumnValue(DisplayEntityColumn, value); }
    }

    public sealed partial class procGetGeneralLookup : procGetGeneralLookupDataRow
    {
        public procGetGeneralLookup(DataRowBuilder builder) : base(builder) { }
    }
}
