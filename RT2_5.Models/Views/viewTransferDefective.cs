/*
 * Exposes four columns on an Entity subclass using the same pattern. The abstract base declares
 * static EntityColumn descriptors and typed properties, and the sealed subclass forwards its
 * DataRowBuilder. No column here is given the extra true argument.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransferDefectiveDataRow : Entity
    {
        protected viewTransferDefectiveDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTransferDefective), "CompanyCode", typeof(long));
        /// <summary>
        /// DestinationInvGroup and OriginatingInvGroup have no Id suffix, unlike
        /// DestinationInvGroupId and SourceInvGroupId in viewTransferFullDetail. The strings must
        /// keep these exact spellings.
        /// </summary>
        public static readonly EntityColumn DestinationInvGroupEntityColumn = new EntityColumn(typeof(viewTransferDefective), "DestinationInvGroup", typeof(long));
        public static readonly EntityColumn OriginatingInvGroupEntityColumn = new EntityColumn(typeof(viewTransferDefective), "OriginatingInvGroup", typeof(long));
        public static readonly EntityColumn ReceivedByEntityColumn = new EntityColumn(typeof(viewTransferDefective), "ReceivedBy", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long DestinationInvGroup { get => GetColumnValue<long>(DestinationInvGroupEntityColumn); set => SetColumnValue(DestinationInvGroupEntityColumn, value); }
        public long OriginatingInvGroup { get => GetColumnValue<long>(OriginatingInvGroupEntityColumn); set => SetColumnValue(OriginatingInvGroupEntityColumn, value); }
        /// <summary>
        /// ReceivedBy is text, while viewTransferFullDetail uses ReceivedByUser for a similar
        /// string. The names are not interchangeable.
        /// </summary>
        public string ReceivedBy { get => GetColumnValue<string>(ReceivedByEntityColumn); set => SetColumnValue(ReceivedByEntityColumn, value); }
    }

    public sealed partial class viewTransferDefective : viewTransferDefectiveDataRow
    {
        /// <summary>
        /// The constructor only passes the builder to the protected base constructor.
        /// </summary>
        public viewTransferDefective(DataRowBuilder builder) : base(builder) { }
    }
}
