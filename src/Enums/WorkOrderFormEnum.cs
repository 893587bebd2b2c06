namespace EntityServices.Enums
{
/// <summary>
/// SinglePage is 0, so an unset form type means SinglePage.
/// </summary>
public enum WorkOrderFormEnum
{
    /// <summary>
    /// Includes data from both SINGLE_PAGE_ITEMS and WorkOrders
    /// </summary>
    SinglePage,
    /// <summary>
    /// Should not contain any of the SINGLE_PAGE_ITEMS data
    /// </summary>
    MultiPage
}
}
