/*
 * Declares a sealed row type on an abstract Entity base, linked by a constructor chain for the
 * DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetStylesByInvGroupIdDataRow : Entity
    {
        protected procGetStylesByInvGroupIdDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetStylesByInvGroupId : procGetStylesByInvGroupIdDataRow
    {
        public procGetStylesByInvGroupId(DataRowBuilder builder) : base(builder) { }
    }
}
