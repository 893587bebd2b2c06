/*
 * Maps a two-column view onto typed properties: a long RTPKId and a string Title. Both read and
 * write through the inherited column accessors, keyed by static descriptors registered against the
 * sealed subclass.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewShopifyProductsDataRow : Entity
    {
        protected viewShopifyProductsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// RTPKId is the column given the fourth true argument, in the same position that Id takes
        /// in the other classes of this document.
        /// </summary>
        public static readonly EntityColumn RTPKIdEntityColumn = new EntityColumn(typeof(viewShopifyProducts), "RTPKId", typeof(long), true);
        public static readonly EntityColumn TitleEntityColumn = new EntityColumn(typeof(viewShopifyProducts), "Title", typeof(string));
        public long RTPKId { get => GetColumnValue<long>(RTPKIdEntityColumn); set => SetColumnValue(RTPKIdEntityColumn, value); }
        public string Title { get => GetColumnValue<string>(TitleEntityColumn); set => SetColumnValue(TitleEntityColumn, value); }
    }

    public sealed partial class viewShopifyProducts : viewShopifyProductsDataRow
    {
        public viewShopifyProducts(DataRowBuilder builder) : base(builder) { }
    }
}
