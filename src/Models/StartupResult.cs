/*
 * Holds the outcome of startup as settable properties: flags to continue, force a close or
 * populate a new database, the license and key, the company, inventory group and workstation
 * responses, a log, an exception and a message to show.
 */
using EntityServices.Enums;
using EntityServices.RenvaNo;
using RT2_5.Models.Unmapped;
using System;

namespace EntityServices.Models
{
    public class StartupResult
    {
        public StartupResult() 
        {
            // The license error defaults to NoError, so a result that is never given an error
            // reports none; every other member keeps its type default.
            LicenseErrorType = LicenseErrorEnum.NoError;
        }

        public bool Continue { get; set; }

        public bool ForceClose { get; set; }

        public bool PopulateNewDatabase { get; set; }

        public RT_License License { get; set; }
        
        public string Key { get; set; }

        public CompanyResponse CompanyResponse { get; set; }

        public InventoryGroup InventoryGroupResponse { get; set; }

        public WorkstationResponse WorkstationResponse { get; set; }

        public string Log { get; set; }

        public Exception ExceptionReturned { get; set; }

        public bool ShowMessage { get; set; }

        public string MessageToShow { get; set; }

        public DateTime LastValidation { get; set; }

        public LicenseErrorEnum LicenseErrorType { get; set; }
    }
}
