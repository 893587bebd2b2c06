/*
 * Maps a permission row as an entity with its own Id and a SecurityGroupId, both longs read and
 * written through static descriptors on the Entity base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class SecurityGroupPermissionDataRow : Entity
    {
        protected SecurityGroupPermissionDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SecurityGroupPermission), "Id", typeof(long), true);
        /// <summary>
        /// SecurityGroupId is a plain long, and this class neither loads the SecurityGroup it names
        /// nor checks that one exists.
        /// </summary>
        public static readonly EntityColumn SecurityGroupIdEntityColumn = new EntityColumn(typeof(SecurityGroupPermission), "SecurityGroupId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long SecurityGroupId { get => GetColumnValue<long>(SecurityGroupIdEntityColumn); set => SetColumnValue(SecurityGroupIdEntityColumn, value); }
    }

    public sealed partial class SecurityGroupPermission : SecurityGroupPermissionDataRow
    {
        public SecurityGroupPermission(DataRowBuilder builder) : base(builder) { }
    }
}
