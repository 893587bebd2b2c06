/*
 * Generic query contract for IdeaBlade Entity types; every method takes a PersistenceManager, a
 * logger, a QueryStrategy and a logging-level string, then returns one entity by Id or an
 * EntityList from a plain, paged or IDataTransmissionObject-based search.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;

namespace EntityServices.Interfaces
{
    public interface IPersistenceService<T> where T : Entity
    {
        EntityList<T> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel);
        T GetById(IdeaBlade.Persistence.PersistenceManager manager, long Id, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel);
        EntityList<T> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel);
        EntityList<T> ToEntityListPaged(IdeaBlade.Persistence.PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel);
    }
}
