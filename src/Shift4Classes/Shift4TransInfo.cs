/*
 * Carries the amounts, ids, terminal, invoice number and timeout for one Shift4 request; the token
 * add call reads TerminalId and TimeoutSeconds and overwrites InvoiceNum.
 */
namespace EntityServices.Shift4Classes
{
    public class Shift4TransInfo
    {
        public decimal Tax { get; set; }

        public decimal Total { get; set; }

        public long EmployeeId { get; set; }

        public long CustomerId { get; set; }

        public string ZipCode { get; set; }

        public string TerminalId { get; set; }

        public string InvoiceNum { get; set; }

        /// <summary>
        /// Passed into the request header by the token add call.
        /// </summary>
        public int TimeoutSeconds { get; set; }

        #region TokenStore

        public string Token { get; set; }
        public string ExpDate { get; set; }
        #endregion

        public Shift4TransInfo()
        {
        }
    }
}
