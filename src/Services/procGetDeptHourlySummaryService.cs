/*
 * Runs the dbo.procGetDeptHourlySummary stored procedure for one workstation between two dates
 * supplied by a procGetDeptHourlySummarySearchDTO, and returns the rows as
 * procGetDeptHourlySummary entities. ExCoreInfo supplies the logging level for the connection
 * check and is passed whole to LogException when the call fails; both of these paths return the
 * empty list.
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
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    public class procGetDeptHourlySummaryService : IDisposable
    {
        public EntityList<procGetDeptHourlySummary> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<procGetDeptHourlySummary> entityList = new EntityList<procGetDeptHourlySummary>();

            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return entityList;
            }

            try
            {
                // Any other DTO type skips the call.
                if (searchParams is EntityServices.DTO.procGetDeptHourlySummarySearchDTO)
                {
                    var searchDTO = searchParams as EntityServices.DTO.procGetDeptHourlySummarySearchDTO;
                    var query = new StoredProcRdbQuery("dbo", "procGetDeptHourlySummary", typeof(procGetDeptHourlySummary));

                    // Three parameters are added in order: the workstation id as a 64-bit integer,
                    // then the begin and end dates as DateTime values; the dates are passed
                    // without any check.
                    var parm = new RdbParameter("@workstationId", DbType.Int64) { Value = searchDTO.WorkstationId };
                    query.Parameters.Add(parm);

                    var parm2 = new RdbParameter("@dateBegin", DbType.DateTime) { Value = searchDTO.DateBegin };
                    query.Parameters.Add(parm2);

                    var parm3 = new RdbParameter("@dateEnd", DbType.DateTime) { Value = searchDTO.DateEnd };
                    query.Parameters.Add(parm3);

                    // Calls the manager directly, not through PmUtilities; any exception leaves
                    // entityList empty.
                    entityList = manager.GetEntities<procGetDeptHourlySummary>(query);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return entityList;
        }

        public void Dispose()
        {
        }
    }
}
