/*
 * Holds one price-level formula for editing and computes a price from it. A formula takes either
 * the catalog price or the average cost as its base, adds or subtracts a percentage of that base,
 * and can then snap the result to a fixed fractional ending. The loading constructor turns the
 * stored fractional modifier into a whole percent, and Recalculate divides it back. Result stays 0
 * until Recalculate is called.
 */
using EntityServices.Enums;
using RT2_5.Models;
using EntityServices.Utilities;

namespace EntityServices.ViewModels
{
    public class PriceLevelFormulaViewModel : BaseViewModel
    {
        private long _id;
        private long _companyCode;
        private decimal _averageCost;
        private decimal _catalogPrice;
        private decimal _percent;
        private bool _round;
        private decimal _roundTo;
        private BaseFieldEnum _baseField;
        private OperatorEnum _operator;
        private bool _deleteMe;
        private bool _isDefault;
        private long? _productId;
        private PriceLevelEnum _priceLevelEnum;
        private string _priceLevelLabel;
        private decimal _result;

        /// <summary>
        /// Copies the stored formula and takes the product id and both base prices from the caller.
        /// The stored numeric codes are cast straight to the enums with no range check. CompanyCode
        /// and PriceLevelLabel are not set here.
        /// </summary>
        public PriceLevelFormulaViewModel(PriceLevelFormula priceLevelFormula, long productId, decimal averageCost, decimal catalogPrice)
        {
            Id = priceLevelFormula.Id;
            ProductId = productId;
            AverageCost = averageCost;
            CatalogPrice = catalogPrice;
            Round = priceLevelFormula.Round;
            RoundTo = priceLevelFormula.RoundToNearest;
            // The modifier is stored as a fraction and shown as a percent, so a modifier of 0.25
            // becomes 25.
            Percent = priceLevelFormula.PercentModifier * 100;
            BaseField = (BaseFieldEnum)priceLevelFormula.BaseFieldEnum;
            Operator = (OperatorEnum)priceLevelFormula.OperatorEnum;
            PriceLevelEnum = (PriceLevelEnum)priceLevelFormula.PriceLevel;
            DeleteMe = false;
            IsDefault = false;
        }

        /// <summary>
        /// Leaves every field at its default, including a null ProductId and a Result of 0.
        /// </summary>
        public PriceLevelFormulaViewModel()
        {

        }

        public long Id { get => _id; set { _id = value; NotifyPropertyChanged("Id"); } }
        public long CompanyCode { get => _companyCode; set { _companyCode = value; NotifyPropertyChanged("CompanyCode"); } }
        public decimal AverageCost { get => _averageCost; set { _averageCost = value; NotifyPropertyChanged("AverageCost"); } }
        public decimal CatalogPrice { get => _catalogPrice; set { _catalogPrice = value; NotifyPropertyChanged("CatalogPrice"); } }
        public decimal Percent { get => _percent; set { _percent = value; NotifyPropertyChanged("Percent"); } }
        public bool Round { get => _round; set { _round = value; NotifyPropertyChanged("Round"); } }
        public decimal RoundTo { get => _roundTo; set { _roundTo = value; NotifyPropertyChanged("RoundTo"); } }
        public BaseFieldEnum BaseField { get => _baseField; set { _baseField = value; NotifyPropertyChanged("BaseField"); } }
        public OperatorEnum Operator { get => _operator; set { _operator = value; NotifyPropertyChanged("Operator"); } }
        public bool DeleteMe { get => _deleteMe; set { _deleteMe = value; NotifyPropertyChanged("DeleteMe"); } }
        public bool IsDefault { get => _isDefault; set { _isDefault = value; NotifyPropertyChanged("IsDefault"); } }
        public long? ProductId { get => _productId; set { _productId = value; NotifyPropertyChanged("ProductId"); } }
        public PriceLevelEnum PriceLevelEnum { get => _priceLevelEnum; set { _priceLevelEnum = value; NotifyPropertyChanged("PriceLevelEnum"); } }
        public string PriceLevelLabel { get => _priceLevelLabel; set { _priceLevelLabel = value; NotifyPropertyChanged("PriceLevelLabel"); } }
        public decimal Result { get => _result; set { _result = value; NotifyPropertyChanged("Result"); } }
        public void Recalculate()
        {
            // Any exception thrown inside is discarded. If it comes from the rounding step, Result
            // keeps the unrounded value already assigned; if it comes from the first calculation,
            // Result keeps its previous value.
            try
            {
                // With Percent 25 and a base of 40, the result is 50 under Add and 30 otherwise.
                // Any Operator other than Add subtracts, and any BaseField other than CatalogPrice
                // uses AverageCost.
                decimal percent = Percent / 100;
                bool isAdd = Operator == OperatorEnum.Add;
                decimal baseValue = BaseField == BaseFieldEnum.CatalogPrice ? CatalogPrice : AverageCost;
                Result = isAdd ? baseValue + (baseValue * percent) : baseValue - (baseValue * percent);


                if (Round)
                {
                    decimal roundTo = RoundTo;
                    decimal integralPart = DecimalTools.Truncate(Result, 0);
                    // Below 50, RoundTo is added to the whole-number part. For example, if
                    // Truncate yields 12 for 12.37 and RoundTo is 0.99, the result is 12.99; the
                    // fraction being replaced is discarded without comparison. At 50 or more, 1 −
                    // RoundTo is subtracted from the whole-number part instead.
                    decimal roundedResult = RoundTo < 50 ? integralPart + RoundTo : integralPart - (1 - roundTo);
                    Result = roundedResult;
                }
            }
            catch
            {
                //swallow
            }

        }
    }
}
