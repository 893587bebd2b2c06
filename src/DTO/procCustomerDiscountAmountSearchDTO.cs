/*
 * Extends BaseSearchDTO; the constructor requires all five values, company code, customer code,
 * TransactionTypeId, TransactionStatus and StartDate, and every property stays settable
 * afterwards. TransactionStatus is stored as passed, so a null is accepted.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procCustomerDiscountAmountSearchDTO : BaseSearchDTO {
        public procCustomerDiscountAmountSearchDTO(long companyCode, long customerCode, long transactionTypeId, string transactionStatus, DateTime startDate) {
            CompanyCode = companyCode;
            CustomerCode = customerCode;
            TransactionTypeId = transactionTypeId;
            TransactionStatus = transactionStatus;
            StartDate = startDate;
        }

        public long CompanyCode { get; set; }
        public long CustomerCode { get; set; }
        public long TransactionTypeId { get; set; }
        public string TransactionStatus { get; set; }
        public DateTime StartDate { get; set; }
    }
}
