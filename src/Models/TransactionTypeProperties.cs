/*
 * Pairs a transaction type with its receipt text and hides the key fields from property grids.
 */
using System.ComponentModel;

namespace EntityServices.Models
{
    public class TransactionTypeProperties
    {
        [Browsable(false)]
        public long Id { get; set; }
        [Browsable(false)]
        public string TransactionType { get; set; }

        public string ReceiptTypeText { get; set; }

        /// <summary>
        /// Uses the type name as the display text.
        /// </summary>
        public override string ToString() => TransactionType;
    }
}
