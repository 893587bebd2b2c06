/*
 * Runs the dbo.procNonUOMItemUOMQty stored procedure through the IdeaBlade persistence manager and
 * returns its rows as procNonUOMItemUOMQty entities. SearchBy checks the connection first, then
 * builds the query with fixed parameter values and loads it through PmUtilities using the caller's
 * query strategy. Failures are logged and not rethrown, so the caller gets back a list that is
 * empty when there is no connection or the query fails.
 */
using System;
using System.Data;
using System.Data.Common;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class procNonUOMItemUOMQtyService: IDisposable
    {
        public void Dispose()
        {

        }
        public EntityList<procNonUOMItemUOMQty> SearchBy
        (
            PersistenceManager manager
            , ILoggingService logger
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            var retVal = new EntityList<procNonUOMItemUOMQty>();

            // With no connection, the empty list goes back and no query is built.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return retVal;
            }
                

            try
            {
                
                var qry = new StoredProcRdbQuery("dbo", "procNonUOMItemUOMQty", typeof(procNonUOMItemUOMQty));

                RdbParameter ps1 = new RdbParameter("@pName", DbType.String);
                // The caller supplies no filter, so @pName is always sent as an empty string.
                ps1.Value = string.Empty;
                qry.Parameters.Add(ps1);
                
                RdbParameter ps2 = new RdbParameter("@pOutput", DbType.Int64);
                ps2.Direction = ParameterDirection.Output;
                qry.Parameters.Add(ps2);

                retVal = PmUtilities.GetEntities<procNonUOMItemUOMQty>(manager, qry, strategy);

            }
            catch (Exception ex)
            {
                // The exception is logged with blank context and swallowed, so a failure returns
                // the empty list and looks to callers the same as a query with no rows.
                logger.LogException(ex, exInfo: string.Empty, currentClassName: string.Empty, currentMethod: string.Empty, loggingLevel: loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return retVal;
            
        }
    }
}
