/*
 * Declares a sealed row type over an abstract Entity base; the only code is a constructor chain
 * that forwards the DataRowBuilder, and no columns are mapped.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procPushWebQtysDataRow : Entity
    {
        protected procPushWebQtysDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procPushWebQtys : procPushWebQtysDataRow
    {
        public procPushWebQtys(DataRowBuilder builder) : base(builder) { }
    }
}
