/*
 * Looks up one Transaction by its id through a PersistenceManager, and queries only when
 * PmUtilities reports the manager connected. A manager that is not connected, or any exception,
 * gives null; an exception is logged first.
 */
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    /// <summary>
    /// Transaction lookups. Failures are logged and give null. Dispose has nothing to release.
    /// </summary>
    public class TransactionService : IDisposable
    {
        public void Dispose()
        { }

        public RT2_5.Models.Transaction GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(RT2_5.Models.Transaction));
                    // Filters on the Id column equal to id, so at most one row is expected;
                    // strategy is passed through to GetEntity unchanged.
                    query.AddClause(RT2_5.Models.TransactionDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
                    return PmUtilities.GetEntity<RT2_5.Models.Transaction>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }
    }
}
