/*
 * Wraps a row with Id, CompanyCode and TenderTimeStamp columns in typed properties. The abstract
 * base declares one static descriptor per column and routes each getter and setter through it. The
 * sealed subclass only forwards its DataRowBuilder to the base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewQuickBooksTenderDataRow : Entity
    {
        protected viewQuickBooksTenderDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewQuickBooksTender), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewQuickBooksTender), "CompanyCode", typeof(long));
        /// <summary>
        /// The string "TenderTimeStamp" is what this descriptor carries; renaming the property
        /// alone would not change it.
        /// </summary>
        public static readonly EntityColumn TenderTimeStampEntityColumn = new EntityColumn(typeof(viewQuickBooksTender), "TenderTimeStamp", typeof(DateTime));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime TenderTimeStamp { get => GetColumnValue<DateTime>(TenderTimeStampEntityColumn); set => SetColumnValue(TenderTimeStampEntityColumn, value); }
    }

    public sealed partial class viewQuickBooksTender : viewQuickBooksTenderDataRow
    {
        public viewQuickBooksTender(DataRowBuilder builder) : base(builder) { }
    }
}
