/*
 * Holds a card reply kept as plain serializable properties. Most values, amounts included, are
 * kept as text, while GatewayRspCode is an int, IsSwipe is a bool, and the two extra charges are
 * decimals.
 */
using System;

namespace RT2_5.Models.Unmapped
{
    /// <summary>A card terminal's reply to a charge, as kept for printing the card slip.</summary>
    [Serializable]
    public class PrintCardResponse
    {
        public string CardNum { get; set; }
        public string Code { get; set; }
        public string ReasonCode { get; set; }
        public string ReasonText { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// Amount, FullAmount and Balance are strings, so any arithmetic needs a parse first. An
        /// empty or null string has to be handled before that parse.
        /// </summary>
        public string Amount { get; set; }
        public string FullAmount { get; set; }
        public string TransId { get; set; }
        public string CardType { get; set; }
        public string TranCode { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// This is the only numeric code. Code, ReasonCode and CmdStatus are kept as text.
        /// </summary>
        public int GatewayRspCode { get; set; }
        public string RefNum { get; set; }
        public string Token { get; set; }
        public string CmdStatus { get; set; }
        public string Balance { get; set; }
        public string AcqRefData { get; set; }
        public string ProcessData { get; set; }
        public string InvoiceNumber { get; set; }
        public string CardHolderName { get; set; }
        public string EntryMethod { get; set; }
        /// <summary>
        /// The date and the time are separate strings, not a DateTime, so they print as stored.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string ApplicationLabel { get; set; }
        public string AID { get; set; }
        public string TVR { get; set; }
        public string IAD { get; set; }
        public string TSI { get; set; }
        public string ARC { get; set; }
        public string CVM { get; set; }
        public bool IsSwipe { get; set; }
        public string PrintDataString { get; set; }
        /// <summary>
        /// These are decimals that default to zero, unlike the text amounts above, which default to
        /// null.
        /// </summary>
        public decimal EpsSurchargeAmt { get; set; }
        public decimal CashAdvantageAmt { get; set; }
        public string CopyLabel { get; set; }
    }
}
