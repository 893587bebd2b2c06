/*
 * Maps a per-company pricing rule for a price level stored as an int, optionally narrowed to one
 * product, and offers a factory that creates such a row. The rule is stored as integer codes for a
 * base field and an operator, a decimal percent modifier, and a rounding flag with a step; no code
 * here evaluates them. Create asks the PersistenceManager for a new entity, has it generate the
 * Id, stamps the company code, and only then adds the row to the manager, logging and rethrowing
 * any failure.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract partial class PriceLevelFormulaDataRow : Entity
    {
        protected PriceLevelFormulaDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PriceLevelFormula), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PriceLevelFormula), "CompanyCode", typeof(long));
        public static readonly EntityColumn PriceLevelEntityColumn = new EntityColumn(typeof(PriceLevelFormula), "PriceLevel", typeof(int));
        /// <summary>
        /// ProductId is nullable, so a formula can exist without a product.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(PriceLevelFormula), "ProductId", typeof(long?));
        /// <summary>
        /// BaseFieldEnum and OperatorEnum are stored as int; nothing here checks their values
        /// against any enum.
        /// </summary>
        public static readonly EntityColumn BaseFieldEnumEntityColumn = new EntityColumn(typeof(PriceLevelFormula), "BaseFieldEnum", typeof(int));
        public static readonly EntityColumn OperatorEnumEntityColumn = new EntityColumn(typeof(PriceLevelFormula), "OperatorEnum", typeof(int));
        public static readonly EntityColumn PercentModifierEntityColumn = new EntityColumn(typeof(PriceLevelFormula), "PercentModifier", typeof(decimal));
        /// <summary>
        /// Round and RoundToNearest are separate columns, and this class does not tie one to the
        /// other.
        /// </summary>
        public static readonly EntityColumn RoundEntityColumn = new EntityColumn(typeof(PriceLevelFormula), "Round", typeof(bool));
        public static readonly EntityColumn RoundToNearestEntityColumn = new EntityColumn(typeof(PriceLevelFormula), "RoundToNearest", typeof(decimal));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public int PriceLevel { get => GetColumnValue<int>(PriceLevelEntityColumn); set => SetColumnValue(PriceLevelEntityColumn, value); }
        public long? ProductId { get => GetColumnValue<long?>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public int BaseFieldEnum { get => GetColumnValue<int>(BaseFieldEnumEntityColumn); set => SetColumnValue(BaseFieldEnumEntityColumn, value); }
        public int OperatorEnum { get => GetColumnValue<int>(OperatorEnumEntityColumn); set => SetColumnValue(OperatorEnumEntityColumn, value); }
        public decimal PercentModifier { get => GetColumnValue<decimal>(PercentModifierEntityColumn); set => SetColumnValue(PercentModifierEntityColumn, value); }
        public bool Round { get => GetColumnValue<bool>(RoundEntityColumn); set => SetColumnValue(RoundEntityColumn, value); }
        public decimal RoundToNearest { get => GetColumnValue<decimal>(RoundToNearestEntityColumn); set => SetColumnValue(RoundToNearestEntityColumn, value); }
    }

    public sealed partial class PriceLevelFormula : PriceLevelFormulaDataRow
    {
        public PriceLevelFormula(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new PriceLevelFormula of the company, added to the manager.</summary>
        public static PriceLevelFormula Create(PersistenceManager manager, long companyCode, ILoggingService logger, string loggingLevel)
        {
            // Any exception is logged when a logger is given and then rethrown with a bare throw,
            // so the caller sees the original exception and stack trace.
            try
            {
                var e = manager.CreateEntity<PriceLevelFormula>();
                // The Id comes from the manager's generator for the Id column before anything else
                // is set, so the entity already has its key when it is added.
                manager.GenerateId(e, PriceLevelFormulaDataRow.IdEntityColumn);
                e.CompanyCode = companyCode;
                // Create sets only Id and CompanyCode; every other column keeps whatever value the
                // new row starts with.
                e.AddToManager();
                return e;
            }
            catch (Exception ex) { logger?.LogException(ex, loggingLevel: loggingLevel); throw; }
        }
    }
}
