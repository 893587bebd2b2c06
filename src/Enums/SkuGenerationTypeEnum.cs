namespace EntityServices.Enums
{
/// <summary>
/// INCREMENT is 0, so an unset generation type means INCREMENT. Values follow declaration order, 0
/// to 3. If these are stored as numbers, append new options at the end so existing numbers keep
/// their meaning.
/// </summary>
public enum SkuGenerationTypeEnum
{
    /// <summary>
    /// Option for system to pull highest available number from existing db inventory in that department, increment by one, and auto generate based on that pattern
    /// </summary>
    INCREMENT,
    /// <summary>
    /// Option for use to select from existing sku's with the same data of a potential new sku and drop-down will show back SKU DESCRIPTIONS to select from, pre-populating UPC, CATEGORY, LAST COST
    /// 
    /// If no match found, option for manually entering data
    /// </summary>
    SIZE1_SIZE2_COLOR,
    /// <summary>
    /// Option to put in SKU. COLOR, or the user has an option to select ADD A NEW COLOR to identify a sku.  If this option is selected, the user should get a prompt to enter a new COLOR for the sku, which they can add to the low vectors.
    /// 
    /// If no match is found on either existing SKUs or existing sku.colors... User can manually add a new sku to the low vector record.
    /// </summary>
    SIZE1_SIZE2,
    /// <summary>
    /// Option to select the ability to input prefix and the low vectors will increment based off of that.  Default suggestion will be based on what the highest existing low vector is, but the user can override it manually if they want.. but beware of duplicate skus!
    /// </summary>
    MANUAL,
}
}
