/*
 * Three prompt results; the default zero value is Cancelled.
 */
namespace EntityServices.Enums
{
public enum VarPriceUomPromptResultEnum
{
    Cancelled,
    NormalProceed,
    CheckExisting
}
}
