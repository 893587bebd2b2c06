using System;

namespace RT2_5.Models.Unmapped
{
    /// <summary>The licence the central web API answered for this installation, as kept in the start-up result.</summary>
    [Serializable]
    public class RT_License
    {
    }
}
