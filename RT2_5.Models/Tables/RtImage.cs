/*
 * Maps an image row as an entity and adds two lookups back to CompanySettings. The image travels
 * as a single byte[] column. Each lookup builds an RdbQuery that matches one CompanySettings
 * column against this row's Id and hands it to the PersistenceManager.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class RtImageDataRow : Entity
    {
        protected RtImageDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(RtImage), "Id", typeof(long), true);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(RtImage), "Inactive", typeof(bool));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(RtImage), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn ImageDataEntityColumn = new EntityColumn(typeof(RtImage), "ImageData", typeof(byte[]));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// The whole image is read and written as one byte array.
        /// </summary>
        public byte[] ImageData { get => GetColumnValue<byte[]>(ImageDataEntityColumn); set => SetColumnValue(ImageDataEntityColumn, value); }
    }

    public sealed partial class RtImage : RtImageDataRow
    {
        public RtImage(DataRowBuilder builder) : base(builder) { }

        /// <summary>The CompanySettings rows whose CompanyLogoImageId is this row's Id.</summary>
        public EntityList<CompanySettings> CompanySettingses => PersistenceManager.GetEntities<CompanySettings>(new RdbQuery(typeof(CompanySettings), CompanySettingsDataRow.CompanyLogoImageIdEntityColumn, EntityQueryOp.EQ, Id));

        /// <summary>The CompanySettings rows whose ReceiptLogoImageId is this row's Id.</summary>
        public EntityList<CompanySettings> CompanySettingses_1 => PersistenceManager.GetEntities<CompanySettings>(new RdbQuery(typeof(CompanySettings), CompanySettingsDataRow.ReceiptLogoImageIdEntityColumn, EntityQueryOp.EQ, Id));
    }
}
