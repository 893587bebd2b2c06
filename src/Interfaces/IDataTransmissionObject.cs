/*
 * Holds an Id, an exclude-inactive flag and a display name; SearchBy takes it as search
 * parameters.
 */
namespace EntityServices.Interfaces
{
    public interface IDataTransmissionObject
    {
        long Id { get; set; }
        bool ExcludeInactive { get; set; }
        string DisplayName { get; set; }
    }
}
