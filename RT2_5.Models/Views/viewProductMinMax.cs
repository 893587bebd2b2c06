using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductMinMaxDataRow : Entity
    {
        /// <summary>
        /// Declares no columns or properties, so rows expose only what Entity provides.
        /// </summary>
        protected viewProductMinMaxDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class viewProductMinMax : viewProductMinMaxDataRow
    {
        public viewProductMinMax(DataRowBuilder builder) : base(builder) { }
    }
}
