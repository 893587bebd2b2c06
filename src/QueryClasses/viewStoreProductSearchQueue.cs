/*
 * Serializes all queries on viewStoreProductSearch through one process-wide instance and one lock,
 * so at most one of its three methods runs at a time. Each method passes the manager, query and
 * strategy to PmUtilities with a fixed last argument of 1 and returns the result directly. A
 * caller blocks until every earlier caller has finished.
 */
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.QueryClasses
{
    /// <summary>
    /// Runs the store product search view's queries one at a time: callers from several threads
    /// wait their turn here instead of hitting the view together.
    /// </summary>
    public sealed class viewStoreProductSearchQueue
    {
        /// <summary>
        /// The only instance, created eagerly; the private constructor keeps any other from being
        /// made.
        /// </summary>
        public static readonly viewStoreProductSearchQueue Instance = new viewStoreProductSearchQueue();
        /// <summary>
        /// One lock guards all three methods, so a single-row lookup also waits behind a paged
        /// query.
        /// </summary>
        private readonly object gate = new object();

        private viewStoreProductSearchQueue() { }

        public viewStoreProductSearch GetEntity(PersistenceManager manager, RdbQuery query, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
        {
            // The lock is released when the query returns or throws, so a failing query does not
            // block later callers.
            lock (gate) { return PmUtilities.GetEntity<viewStoreProductSearch>(manager, query, strategy, 1); }
        }

        public EntityList<viewStoreProductSearch> GetEntities(PersistenceManager manager, RdbQuery query, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
        {
            lock (gate) { return PmUtilities.GetEntities<viewStoreProductSearch>(manager, query, strategy, 1); }
        }

        public EntityList<viewStoreProductSearch> GetEntities(PersistenceManager manager, PagedRdbQuery query, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
        {
            lock (gate) { return PmUtilities.GetEntities<viewStoreProductSearch>(manager, query, strategy, 1); }
        }
    }
}
