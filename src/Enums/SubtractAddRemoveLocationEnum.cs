/*
 * Explicit values put None at -1, so default zero is SideMenu.
 */
namespace EntityServices.Enums
{
public enum SubtractAddRemoveLocationEnum
{
    None = -1,
    SideMenu = 0,
    InGrid = 1,
    Both = 2
}
}
