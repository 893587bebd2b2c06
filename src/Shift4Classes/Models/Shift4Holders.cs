namespace EntityServices.Shift4Classes.Models
{
    /// <summary>
    /// Holder of Shift4 message types, named by Shift4_Base in a <c>using static</c>; the message
    /// classes themselves are the top-level classes of this namespace.
    /// </summary>
    public static class Shift4Models
    {
    }

    /// <summary>
    /// Holder named by Shift4_Base in a <c>using static</c> (posted-response types of the gateway).
    /// </summary>
    public static class MasterCrUTGPostedResponse
    {
    }

    /// <summary>
    /// Holder named by Shift4_Base in a <c>using static</c> (merchant delivery-address types).
    /// </summary>
    public static class merchDlvrAddressInfoStruct
    {
    }
}
