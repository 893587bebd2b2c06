/*
 * Base class for most search objects here: an id, an ExcludeInactive flag, an optional display
 * name, a nullable IsPrimaryVendor flag, and retry and paging counts.
 */
using EntityServices.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace EntityServices.DTO;

public class BaseSearchDTO : IDataTransmissionObject
{
    public int RetryCount { get; set; }

    /// <summary>
    /// This is the only base constructor, so every derived constructor runs it and starts with
    /// RetryCount 1, PageSize 5000 and MaxPages 500.
    /// </summary>
    public BaseSearchDTO()
    {
        RetryCount = 1;
        PageSize = 5000;
        MaxPages = 500;
    }
    public long Id { get; set; }
    public bool ExcludeInactive { get; set; }
    public string? DisplayName { get; set; }
    public int PageSize { get; set; }
    public int MaxPages { get; set; }
    public bool? IsPrimaryVendor { get; set; }
}
