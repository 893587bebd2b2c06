/*
 * Reads PoleDisplayInactiveImage entities for the IPersistenceService contract, building RdbQuery
 * objects and running them through PmUtilities or the PersistenceManager. The class has no access
 * modifier, so it is internal and usable only inside its own assembly. Every method first calls
 * PmUtilities.IsConnected and returns an empty list or null when that check fails. SearchBy maps a
 * PoleDisplayInactiveImageSearchDTO onto equality clauses for Id, CompanyCode, InvGroupId and
 * AWSS3Key and skips any field that is not set. Exceptions are logged through the supplied logger
 * and never rethrown.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;


namespace EntityServices.Services
{
    /// <summary>
    /// Holds no fields, so Dispose has nothing to release and one instance can serve any manager.
    /// </summary>
    class PoleDisplayInactiveImageService : IPersistenceService<PoleDisplayInactiveImage>, IDisposable
    {
        public void Dispose()
        {
        }

        public EntityList<PoleDisplayInactiveImage> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // A failed check here just falls through to the empty list at the end; unlike the
                // other methods, no "not connected" message is logged.
                if (PmUtilities.IsConnected(manager, logger, loggingLevel)) // Check that the manager is valid ...
                {
                    // Loads through PmUtilities with an RdbQuery filtered by company code.
                    var query = new RdbQuery(typeof(PoleDisplayInactiveImage));
                    query.AddClause(PoleDisplayInactiveImageDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<PoleDisplayInactiveImage>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<PoleDisplayInactiveImage>();
        }

        public EntityList<PoleDisplayInactiveImage> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Set aside a place to store results ...
            EntityList<PoleDisplayInactiveImage> results = new EntityList<PoleDisplayInactiveImage>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // Any other DTO type skips the query, and the empty results list created above is
                // returned.
                if (searchParams is PoleDisplayInactiveImageSearchDTO)
                {
                    try
                    {
                        var dto = searchParams as PoleDisplayInactiveImageSearchDTO;

                        var query = new RdbQuery(typeof(PoleDisplayInactiveImage));

                        // Filtering by Id ...
                        if (dto.Id > 0)
                        {
                            query.AddClause(PoleDisplayInactiveImageDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);
                        }

                        // Filtering by Company Code ...
                        if (dto.CompanyCode > 0)
                        {
                            query.AddClause(PoleDisplayInactiveImageDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        }

                        // Filtering by Inventory Group Id ...
                        if (dto.InvGroupId > 0)
                        {
                            query.AddClause(PoleDisplayInactiveImageDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                        }

                        // Filtering by AWSS3Key
                        if (!string.IsNullOrWhiteSpace(dto.AWSS3Key))
                        {
                            // Matches the key exactly; a null, empty or whitespace-only AWSS3Key
                            // counts as unset and is not searched for.
                            query.AddClause(PoleDisplayInactiveImageDataRow.AWSS3KeyEntityColumn, EntityQueryOp.EQ, dto.AWSS3Key);
                        }

                        // Numeric filters apply only when positive, so a DTO with nothing set adds
                        // no clause and the query is not narrowed at all. Set fields combine, so
                        // CompanyCode 3 with InvGroupId 7 returns only rows matching both values.
                        return PmUtilities.GetEntities<PoleDisplayInactiveImage>(manager, query, strategy);
                    }
                    catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return results;
        }

        /// <summary>
        /// Runs a query the caller has built, without changing it, inside the same connection guard
        /// and exception logging.
        /// </summary>
        public EntityList<PoleDisplayInactiveImage> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<PoleDisplayInactiveImage>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                return PmUtilities.GetEntities<PoleDisplayInactiveImage>(manager, query, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return results;
        }

        /// <summary>
        /// Checks the connection twice: if PmUtilities.IsConnected fails, the method logs and
        /// returns null, and if manager.IsConnected is false afterwards, it also ends in null
        /// without running a query.
        /// </summary>
        public PoleDisplayInactiveImage GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(PoleDisplayInactiveImage));
                    query.AddClause(PoleDisplayInactiveImageDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                    // Returns what the manager's single-entity lookup yields for the id; only the
                    // connection failures and a caught exception lead to the explicit null below.
                    return manager.GetEntity<PoleDisplayInactiveImage>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Paged form of ToEntityList: it passes the PagedRdbQuery to PmUtilities.GetPages, and
        /// when the check fails or the call throws it returns a new empty list.
        /// </summary>
        public EntityList<PoleDisplayInactiveImage> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<PoleDisplayInactiveImage>();
            }
            try
            {
                return PmUtilities.GetPages<PoleDisplayInactiveImage>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<PoleDisplayInactiveImage>();
        }
    }
}
