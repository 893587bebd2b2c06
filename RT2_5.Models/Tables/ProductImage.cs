/*
 * Maps product image rows to entities with an Id, the owning ProductId, an Inactive flag and two
 * string columns, ImageUrl and S3Key. Each property reads and writes its value through a static
 * EntityColumn descriptor declared on the abstract base; the sealed subclass adds only the public
 * DataRowBuilder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ProductImageDataRow : Entity
    {
        protected ProductImageDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only Id passes the extra true argument, and every descriptor names the sealed
        /// ProductImage type.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductImage), "Id", typeof(long), true);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(ProductImage), "Inactive", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(ProductImage), "ProductId", typeof(long));
        public static readonly EntityColumn ImageUrlEntityColumn = new EntityColumn(typeof(ProductImage), "ImageUrl", typeof(string));
        public static readonly EntityColumn S3KeyEntityColumn = new EntityColumn(typeof(ProductImage), "S3Key", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        /// <summary>
        /// ImageUrl and S3Key are two separate columns, and nothing in this class keeps them in
        /// step.
        /// </summary>
        public string ImageUrl { get => GetColumnValue<string>(ImageUrlEntityColumn); set => SetColumnValue(ImageUrlEntityColumn, value); }
        public string S3Key { get => GetColumnValue<string>(S3KeyEntityColumn); set => SetColumnValue(S3KeyEntityColumn, value); }
    }

    public sealed partial class ProductImage : ProductImageDataRow
    {
        public ProductImage(DataRowBuilder builder) : base(builder) { }
    }
}
