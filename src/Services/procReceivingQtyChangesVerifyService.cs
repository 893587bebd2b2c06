/*
 * Runs dbo.procReceivingQtyChangesVerify for one receiving record and returns
 * procReceivingQtyChangesVerify entities. SearchBy checks the connection and requires searchParams
 * to be a procReceivingQtyChangesVerifySearchDTO. It builds four typed parameters from the DTO and
 * calls the manager's GetEntities directly, without the caller's strategy. Errors are logged and
 * swallowed, so no connection, a wrong parameter type, and a failure all end with an empty list.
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
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    public class procReceivingQtyChangesVerifyService: IDisposable
    {
        public void Dispose()
        {

        }
        public EntityList<procReceivingQtyChangesVerify> SearchBy
        (
            PersistenceManager manager
            , IDataTransmissionObject searchParams  //exclude values as appropriate
            , ILoggingService logger
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            var retVal = new EntityList<procReceivingQtyChangesVerify>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return retVal;
            }
                

            try
            {
                // A null or mismatched searchParams skips the query silently.
                if (searchParams is DTO.procReceivingQtyChangesVerifySearchDTO)
                {
                    var analysisSearchParams = searchParams as DTO.procReceivingQtyChangesVerifySearchDTO;
                    var qry = new StoredProcRdbQuery("dbo", "procReceivingQtyChangesVerify", typeof(procReceivingQtyChangesVerify));

                    // @pReceivingId picks out the receiving record that the procedure works on.
                    RdbParameter ps1 = new RdbParameter("@pReceivingId", DbType.Int64);
                    ps1.Value = analysisSearchParams.ReceivingId;
                    qry.Parameters.Add(ps1);

                    // The DTO's Increment flag is sent as a Boolean parameter.
                    RdbParameter ps2 = new RdbParameter("@increment", DbType.Boolean);
                    ps2.Value = analysisSearchParams.Increment;
                    qry.Parameters.Add(ps2);

                    // The DTO property QtyChangedReasonId feeds the parameter named
                    // @qtyChangeReasonId; the two names differ, so keep them paired if either is
                    // renamed.
                    RdbParameter ps3 = new RdbParameter("@qtyChangeReasonId", DbType.Int64);
                    ps3.Value = analysisSearchParams.QtyChangedReasonId;
                    qry.Parameters.Add(ps3);

                    RdbParameter ps4 = new RdbParameter("@qtyTypeId", DbType.Int64);
                    ps4.Value = analysisSearchParams.QtyTypeId;
                    qry.Parameters.Add(ps4);

                    // The manager is called directly, so the strategy argument does not affect
                    // this fetch.
                    retVal = manager.GetEntities<procReceivingQtyChangesVerify>(qry);
                }

            }
            catch (Exception ex)
            {
                // Logged with empty context and swallowed; the caller sees only the empty list.
                logger.LogException(ex, exInfo: string.Empty, currentClassName: string.Empty, currentMethod: string.Empty, loggingLevel: loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return retVal;
            
        }
    }
}
