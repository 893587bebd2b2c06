/*
 * Reports product sales for a company, inventory group and vendor over a date range by running
 * dbo.procProductSalesByVendorInvGroupAndDate. SearchBy builds the query only when searchParams is
 * a procProductSalesByVendorInvGroupAndDateSearchDTO. It copies five values from the DTO into
 * typed parameters and loads entities through PmUtilities with the caller's strategy. Without a
 * connection, with another parameter type, or after a logged exception, the method returns an
 * empty list.
 */
using System;
using System.Data;
using System.Data.Common;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class procProductSalesByVendorInvGroupAndDateService: IDisposable
    {
        public void Dispose()
        {

        }
        public EntityList<procProductSalesByVendorInvGroupAndDate> SearchBy
        (
            PersistenceManager manager
            , IDataTransmissionObject searchParams  //exclude values as appropriate
            , ILoggingService logger
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            var retVal = new EntityList<procProductSalesByVendorInvGroupAndDate>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return retVal;
            }
                

            try
            {
                // Any other type, or null, skips the query silently, and the empty list comes back
                // without a log entry.
                if (searchParams is DTO.procProductSalesByVendorInvGroupAndDateSearchDTO)
                {
                    var analysisSearchParams = searchParams as DTO.procProductSalesByVendorInvGroupAndDateSearchDTO;

                    var qry = new StoredProcRdbQuery("dbo", "procProductSalesByVendorInvGroupAndDate", typeof(procProductSalesByVendorInvGroupAndDate));

                    // The three identifiers (company, inventory group and vendor) are all sent as
                    // Int64 parameters.
                    RdbParameter ps1 = new RdbParameter("@pCompanyCode", DbType.Int64);
                    ps1.Value = analysisSearchParams.CompanyCode;
                    qry.Parameters.Add(ps1);

                    RdbParameter ps2 = new RdbParameter("@pInvGroupId", DbType.Int64);
                    ps2.Value = analysisSearchParams.InvGroupId;
                    qry.Parameters.Add(ps2);

                    RdbParameter ps3 = new RdbParameter("@pVendorId", DbType.Int64);
                    ps3.Value = analysisSearchParams.VendorId;
                    qry.Parameters.Add(ps3);

                    // The date bounds are passed unchanged; this code applies no ordering check
                    // and no time-of-day adjustment.
                    RdbParameter ps4 = new RdbParameter("@pStartDate", DbType.DateTime);
                    ps4.Value = analysisSearchParams.StartDate;
                    qry.Parameters.Add(ps4);

                    RdbParameter ps5 = new RdbParameter("@pEndDate", DbType.DateTime);
                    ps5.Value = analysisSearchParams.EndDate;
                    qry.Parameters.Add(ps5);

                    // PmUtilities receives the caller's strategy, so fetch behaviour is set by
                    // whoever calls SearchBy.
                    retVal = PmUtilities.GetEntities<procProductSalesByVendorInvGroupAndDate>(manager, qry, strategy);
                }

            }
            catch (Exception ex)
            {
                // Logged with empty context and swallowed; retVal stays the empty list created at
                // the top unless the assignment above already ran.
                logger.LogException(ex, exInfo: string.Empty, currentClassName: string.Empty, currentMethod: string.Empty, loggingLevel: loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return retVal;
            
        }
    }
}
