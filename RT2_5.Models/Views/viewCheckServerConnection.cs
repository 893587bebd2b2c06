/*
 * Presents a row with a single long column, CompanyCode, as a typed entity whose property reads
 * and writes the value through one shared static descriptor; unlike the other views, no column
 * here gets the extra true argument.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCheckServerConnectionDataRow : Entity
    {
        protected viewCheckServerConnectionDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewCheckServerConnection), "CompanyCode", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class viewCheckServerConnection : viewCheckServerConnectionDataRow
    {
        public viewCheckServerConnection(DataRowBuilder builder) : base(builder) { }
    }
}
