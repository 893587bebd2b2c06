/*
 * Maps a promotion-detail row with CompanyCode (long) and Name (string) onto typed properties. The
 * abstract DataRow base holds the descriptors, and the sealed subclass is the type those
 * descriptors name.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPromotionDetailDataRow : Entity
    {
        protected viewPromotionDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Neither descriptor here is built with the extra true argument that the Id columns of the
        /// other classes carry.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewPromotionDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(viewPromotionDetail), "Name", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
    }

    public sealed partial class viewPromotionDetail : viewPromotionDetailDataRow
    {
        /// <summary>
        /// Forwards the builder to the base constructor, the only way an instance is created.
        /// </summary>
        public viewPromotionDetail(DataRowBuilder builder) : base(builder) { }
    }
}
