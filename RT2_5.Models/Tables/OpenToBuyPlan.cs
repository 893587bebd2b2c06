/*
 * Maps an open-to-buy plan row to a typed IdeaBlade entity, holding a company's plan name under an
 * Id. The properties read and write through the static column descriptors, and the class adds no
 * behaviour of its own.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class OpenToBuyPlanDataRow : Entity
    {
        protected OpenToBuyPlanDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(OpenToBuyPlan), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(OpenToBuyPlan), "CompanyCode", typeof(long));
        /// <summary>
        /// PlanName is a string with no uniqueness or length rule enforced in this class. Two plans
        /// of one company may share a name here.
        /// </summary>
        public static readonly EntityColumn PlanNameEntityColumn = new EntityColumn(typeof(OpenToBuyPlan), "PlanName", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string PlanName { get => GetColumnValue<string>(PlanNameEntityColumn); set => SetColumnValue(PlanNameEntityColumn, value); }
    }

    public sealed partial class OpenToBuyPlan : OpenToBuyPlanDataRow
    {
        public OpenToBuyPlan(DataRowBuilder builder) : base(builder) { }
    }
}
