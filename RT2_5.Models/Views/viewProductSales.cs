/*
 * Maps an eight-column product sales row onto typed properties. The abstract base holds one shared
 * static EntityColumn per column and routes each property through Entity's GetColumnValue and
 * SetColumnValue. The sealed class is the concrete type the descriptors name and only forwards its
 * DataRowBuilder. System is imported for DateTime.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductSalesDataRow : Entity
    {
        protected viewProductSalesDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// None of these eight descriptors passes the fourth true argument that the Id columns in
        /// other views carry.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductSales), "CompanyCode", typeof(long));
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(viewProductSales), "DisplayName", typeof(string));
        /// <summary>
        /// EndDate and StartDate are declared as DateTime, which needs the System import at the
        /// top.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewProductSales), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewProductSales), "InvGroupId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductSales), "ProductId", typeof(long));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewProductSales), "StartDate", typeof(DateTime));
        /// <summary>
        /// TransactionStatus and TransactionType are plain string columns; the class applies no
        /// check to the values set on them.
        /// </summary>
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewProductSales), "TransactionStatus", typeof(string));
        public static readonly EntityColumn TransactionTypeEntityColumn = new EntityColumn(typeof(viewProductSales), "TransactionType", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string DisplayName { get => GetColumnValue<string>(DisplayNameEntityColumn); set => SetColumnValue(DisplayNameEntityColumn, value); }
        /// <summary>
        /// The getter passes DateTime as the generic argument to match the descriptor; the class
        /// itself does not order or check StartDate against EndDate.
        /// </summary>
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public DateTime StartDate { get => GetColumnValue<DateTime>(StartDateEntityColumn); set => SetColumnValue(StartDateEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
        public string TransactionType { get => GetColumnValue<string>(TransactionTypeEntityColumn); set => SetColumnValue(TransactionTypeEntityColumn, value); }
    }

    public sealed partial class viewProductSales : viewProductSalesDataRow
    {
        /// <summary>
        /// Only forwards the builder; every column and accessor is inherited.
        /// </summary>
        public viewProductSales(DataRowBuilder builder) : base(builder) { }
    }
}
