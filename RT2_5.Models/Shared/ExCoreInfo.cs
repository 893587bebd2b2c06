/*
 * Holds a serializable context object that keeps entity references (InvGroup, Employee,
 * Workstation) and their plain ids side by side. Nothing here keeps each pair in step, so code
 * that sets one must set the other.
 */
using System;

namespace RT2_5.Models.Unmapped
{
    /// <summary>The caller's running context handed to services: logging level, company, store, employee and layout settings.</summary>
    [Serializable]
    public class ExCoreInfo
    {
        /// <summary>
        /// The text fields start as string.Empty rather than null, so they can be read without a
        /// null check.
        /// </summary>
        public string LoggingLevel { get; set; } = string.Empty;
        public long CompanyCode { get; set; }
        public string CompanyName { get; set; } = string.Empty;
        /// <summary>
        /// The entity references have no default and stay null until set. The matching id fields
        /// start at zero.
        /// </summary>
        public InvGroup InvGroup { get; set; }
        public long InvGroupId { get; set; }
        public string InvGroupName { get; set; } = string.Empty;
        public Employee Employee { get; set; }
        public long EmployeeId { get; set; }
        public Workstation Workstation { get; set; }
        public long WorkstationId { get; set; }
        public int CustomLayoutLevel { get; set; }
        public int CartLayoutLevel { get; set; }
        public string CostFormatString { get; set; } = string.Empty;
    }
}
