/*
 * Maps one row of the InvGroupCategoryTaxRule table to typed properties. The row ties a company
 * and an inventory group to a category code, and each property reads or writes its column through
 * the Entity base. The sealed class is the concrete type built from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class InvGroupCategoryTaxRuleDataRow : Entity
    {
        protected InvGroupCategoryTaxRuleDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvGroupCategoryTaxRule), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvGroupCategoryTaxRule), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvGroupCategoryTaxRule), "InvGroupId", typeof(long));
        /// <summary>
        /// CategoryCode is a non-nullable long. The row holds no tax rate or other rule detail
        /// itself, only the company, group and category identifiers.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(InvGroupCategoryTaxRule), "CategoryCode", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long CategoryCode { get => GetColumnValue<long>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
    }

    public sealed partial class InvGroupCategoryTaxRule : InvGroupCategoryTaxRuleDataRow
    {
        public InvGroupCategoryTaxRule(DataRowBuilder builder) : base(builder) { }
    }
}
