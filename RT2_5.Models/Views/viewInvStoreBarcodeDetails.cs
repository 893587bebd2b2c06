/*
 * Exposes one barcode row as typed properties. The abstract base declares a static EntityColumn
 * descriptor for each column, giving its name and CLR type. Each property reads or writes that
 * column through the Entity base's GetColumnValue and SetColumnValue. The sealed subclass only
 * forwards the DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewInvStoreBarcodeDetailsDataRow : Entity
    {
        /// <summary>
        /// Protected, so a row is only ever built as the sealed subclass. System.Data gives
        /// DataRowBuilder no public constructor, so the builder comes from the DataTable that
        /// creates the row.
        /// </summary>
        protected viewInvStoreBarcodeDetailsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(viewInvStoreBarcodeDetails), "Barcode", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewInvStoreBarcodeDetails), "CompanyCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewInvStoreBarcodeDetails), "Inactive", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewInvStoreBarcodeDetails), "InvGroupId", typeof(long));
        /// <summary>
        /// PkId is the only descriptor here built with the extra true argument. The quoted column
        /// names are what tie each descriptor to its data, so renaming a property does not rename
        /// its column.
        /// </summary>
        public static readonly EntityColumn PkIdEntityColumn = new EntityColumn(typeof(viewInvStoreBarcodeDetails), "PkId", typeof(long), true);
        public string Barcode { get => GetColumnValue<string>(BarcodeEntityColumn); set => SetColumnValue(BarcodeEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long PkId { get => GetColumnValue<long>(PkIdEntityColumn); set => SetColumnValue(PkIdEntityColumn, value); }
    }

    public sealed partial class viewInvStoreBarcodeDetails : viewInvStoreBarcodeDetailsDataRow
    {
        public viewInvStoreBarcodeDetails(DataRowBuilder builder) : base(builder) { }
    }
}
