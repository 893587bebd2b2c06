/*
 * Implements IDataTransmissionObject directly rather than extending BaseSearchDTO, and holds only
 * Id, ExcludeInactive and DisplayName, which the empty constructor leaves at 0, false and null.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procGetProductsByTransactionIdSearchDTO : IDataTransmissionObject {
        //IDataTransmissionObject PROPERTIES
        public long Id { get; set; }
        public bool ExcludeInactive { get; set; }
        public string DisplayName { get; set; }

        public procGetProductsByTransactionIdSearchDTO() { }
    }
}
