/*
 * Maps an image record keyed by Id that stores an AWSS3Key string with a company code and an
 * inventory group id. As in the other table classes, static EntityColumn fields describe each
 * column once, and the instance properties read and write through them.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class PoleDisplayInactiveImageDataRow : Entity
    {
        protected PoleDisplayInactiveImageDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PoleDisplayInactiveImage), "Id", typeof(long), true);
        /// <summary>
        /// Holds only the key string; nothing here fetches or checks the object it names.
        /// </summary>
        public static readonly EntityColumn AWSS3KeyEntityColumn = new EntityColumn(typeof(PoleDisplayInactiveImage), "AWSS3Key", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PoleDisplayInactiveImage), "CompanyCode", typeof(long));
        /// <summary>
        /// InvGroupId is a plain long, so the row has no null value to mean no group.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(PoleDisplayInactiveImage), "InvGroupId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string AWSS3Key { get => GetColumnValue<string>(AWSS3KeyEntityColumn); set => SetColumnValue(AWSS3KeyEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class PoleDisplayInactiveImage : PoleDisplayInactiveImageDataRow
    {
        public PoleDisplayInactiveImage(DataRowBuilder builder) : base(builder) { }
    }
}
