/*
 * Extends BaseSearchDTO with a company code and a nullable ModifyDate, which is null until set.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class OctopusOrdersSearchDTO : BaseSearchDTO {

        public OctopusOrdersSearchDTO() { }
        public long CompanyCode { get; set; }
        public DateTime? ModifyDate {  get; set; }
    }
}
