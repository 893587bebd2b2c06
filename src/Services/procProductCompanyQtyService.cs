/*
 * Loads procProductCompanyQty rows by running dbo.procProductCompanyQty with a modify date and an
 * include-inactive flag. SearchBy checks the connection and confirms that searchParams is a
 * procProductCompanyQtySearchDTO before it builds the query. Entities come back through
 * PmUtilities using the caller's strategy. Errors are logged and swallowed, so callers get the
 * empty list on no connection, on the wrong parameter type, or on failure.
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
    public class procProductCompanyQtyService: IDisposable
    {
        public void Dispose()
        {

        }
        public EntityList<procProductCompanyQty> SearchBy
        (
            PersistenceManager manager
            , IDataTransmissionObject searchParams  //exclude values as appropriate
            , ILoggingService logger
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            var retVal = new EntityList<procProductCompanyQty>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return retVal;
            }
                

            try
            {
                // A null or differently typed searchParams skips the query silently and yields the
                // empty list.
                if (searchParams is DTO.procProductCompanyQtySearchDTO)
                {
                    var pcQtySearchParams = searchParams as DTO.procProductCompanyQtySearchDTO;

                    var qry = new StoredProcRdbQuery("dbo", "procProductCompanyQty", typeof(procProductCompanyQty));

                    // These parameter names have no "p" prefix, unlike the company-code procedures
                    // in this folder; they must match the procedure's own names.
                    RdbParameter ps1 = new RdbParameter("@modifyDate", DbType.DateTime);
                    ps1.Value = pcQtySearchParams.ModifyDate;
                    qry.Parameters.Add(ps1);

                    // The DTO's IncludeInactive is passed as a Boolean parameter.
                    RdbParameter ps2 = new RdbParameter("@includeInactive", DbType.Boolean);
                    ps2.Value = pcQtySearchParams.IncludeInactive;
                    qry.Parameters.Add(ps2);

                    retVal = PmUtilities.GetEntities<procProductCompanyQty>(manager, qry, strategy);
                }

            }
            catch (Exception ex)
            {
                // Logged with blank class and method context and not rethrown, so an error cannot
                // be told apart from an empty result.
                logger.LogException(ex, exInfo: string.Empty, currentClassName: string.Empty, currentMethod: string.Empty, loggingLevel: loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return retVal;
            
        }
    }
}
