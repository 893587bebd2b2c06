/*
 * Twelve lookup kinds valued 0 to 11, so inserting one shifts later values.
 */
namespace EntityServices.Enums
{
public enum procGetGeneralLookupTypeEnum
{
    Department,
    Category,
    SubCategory,
    Brand,
    Vendor,
    Color,
    ProductType,
    ReturnReason,
    InvGroup,
    ProductAttributes,
	PromoTags,
	LabelLayouts
}
}
