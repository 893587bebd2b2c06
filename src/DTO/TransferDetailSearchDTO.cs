/*
 * Implements IDataTransmissionObject directly rather than BaseSearchDTO, carrying id, company
 * code, an inactive-exclusion flag and optional DisplayName.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO;

public class TransferDetailSearchDTO : IDataTransmissionObject
{
    public long Id { get; set; }
    public bool ExcludeInactive { get; set; }
    public long CompanyCode { get; set; }
    public string? DisplayName { get; set; }
    public TransferDetailSearchDTO() { }
}
