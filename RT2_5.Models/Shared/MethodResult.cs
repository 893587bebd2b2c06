using System;
using System.Collections.Generic;

namespace RT2_5.Models.Unmapped
{
    /// <summary>Result of a lookup or server method: the rows found, a running log, and whether the caller may go on.</summary>
    [Serializable]
    public class MethodResult<T>
    {
        public List<T> ResultList { get; set; } = new List<T>();
        public string Log { get; set; } = string.Empty;
        public bool ContinueOn { get; set; }
        public bool Warn { get; set; }
        public string WarningMessage { get; set; } = string.Empty;
        public Exception Exception { get; set; }
    }
}
