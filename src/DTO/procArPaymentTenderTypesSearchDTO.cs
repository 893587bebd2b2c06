/*
 * Carries the start and end dates that procArPaymentTenderTypesService passes to its stored
 * procedure.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO
{
    public class procArPaymentTenderTypesSearchDTO : BaseSearchDTO
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
