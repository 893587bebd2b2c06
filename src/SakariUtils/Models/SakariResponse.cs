/*
 * Result holder that starts out invalid with empty strings, so unset text fields read as empty
 * rather than null.
 */
using System;

namespace EntityServices.SakariUtils.Models
{
    public class SakariResponse
    {
        public bool IsValid { get; set; } = false;

        public string ErrorMessage { get; set; } = string.Empty;

        public string access_token { get; set; } = String.Empty;

        public string token_type { get; set; } = String.Empty;
    }
}
