/*
 * Implements IDataTransmissionObject directly instead of extending BaseSearchDTO, and carries an
 * id, an inactive flag, a display name and a search string.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO
{
    public class SearchCustomersDTO : IDataTransmissionObject
    {
        public long Id { get; set; }
        public bool ExcludeInactive { get; set; }
        public string DisplayName { get; set; }
        public string SearchString { get; set; }
    }
}
