namespace EntityServices.ViewModels
{
    /// <summary>
    /// The tax rule a store applies to a category, carried with a tax calculation's input.
    /// </summary>
    public class InvGroupCategoryTaxRuleViewModel : BaseViewModel
    {
    }
}
