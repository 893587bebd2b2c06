/*
 * Looks up product search results for an inventory group and a product by running
 * dbo.procProductSearchResult. SearchBy checks the manager's connection and confirms that
 * searchParams is a procProductSearchResultSearchDTO. It then sends two Int64 identifiers and
 * loads entities through PmUtilities with the caller's strategy. Failures are logged and
 * swallowed, so every unsuccessful path returns an empty list.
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
    public class procProductSearchResultService: IDisposable
    {
        public void Dispose()
        {

        }
        public EntityList<procProductSearchResult> SearchBy
        (
            PersistenceManager manager
            , IDataTransmissionObject searchParams  //exclude values as appropriate
            , ILoggingService logger
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            var retVal = new EntityList<procProductSearchResult>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return retVal;
            }
                

            try
            {
                // A null or mismatched searchParams produces the empty list without a query and
                // without logging.
                if (searchParams is DTO.procProductSearchResultSearchDTO)
                {
                    var procInventorySearchParams = searchParams as DTO.procProductSearchResultSearchDTO;

                    var qry = new StoredProcRdbQuery("dbo", "procProductSearchResult", typeof(procProductSearchResult));

                    // @invGroupId and @productId are both taken from the DTO as Int64 values and
                    // sent without validation.
                    RdbParameter ps1 = new RdbParameter("@invGroupId", DbType.Int64);
                    ps1.Value = procInventorySearchParams.InvGroupId;
                    qry.Parameters.Add(ps1);

                    RdbParameter ps2 = new RdbParameter("@productId", DbType.Int64);
                    ps2.Value = procInventorySearchParams.ProductId;
                    qry.Parameters.Add(ps2);

                    // The caller's strategy travels through PmUtilities to the fetch.
                    retVal = PmUtilities.GetEntities<procProductSearchResult>(manager, qry, strategy);
                }

            }
            catch (Exception ex)
            {
                // Logged with blank context and not rethrown, so callers see an empty list and
                // cannot distinguish it from no matching rows.
                logger.LogException(ex, exInfo: string.Empty, currentClassName: string.Empty, currentMethod: string.Empty, loggingLevel: loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return retVal;
            
        }
    }

}
