/*
 * Runs the dbo.procFixBlankTransactionNumbers stored procedure for one company code taken from a
 * procFixBlankTransactionNumbersSearchDTO, and returns the rows it yields as
 * procFixBlankTransactionNumbers entities. Only that DTO type triggers the call; any other type, a
 * lost connection, or an exception returns the empty list created first.
 */
using System;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System.Data;
using IdeaBlade.Rdb;

namespace EntityServices.Services
{
    public class procFixBlankTransactionNumbersService:IDisposable
    {
        public EntityList<procFixBlankTransactionNumbers> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<procFixBlankTransactionNumbers> entityList = new EntityList<procFixBlankTransactionNumbers>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                if (searchParams is EntityServices.DTO.procFixBlankTransactionNumbersSearchDTO)
                {
                    var searchDTO = searchParams as EntityServices.DTO.procFixBlankTransactionNumbersSearchDTO;
                    var query = new IdeaBlade.Persistence.Rdb.StoredProcRdbQuery("dbo", "procFixBlankTransactionNumbers", typeof(procFixBlankTransactionNumbers));

                    // The company code is sent to the procedure as a 64-bit integer without any
                    // check on its value, so a zero or negative code is passed through unchanged.
                    var parm = new RdbParameter("@companyCode", DbType.Int64) { Value = searchDTO.CompanyCode };
                    query.Parameters.Add(parm);

                    // Read through PmUtilities.GetEntities with the caller's query strategy.
                    entityList = PmUtilities.GetEntities<procFixBlankTransactionNumbers>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Empty; the class holds nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
