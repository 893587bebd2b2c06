/*
 * Looks up WebStoreProvider entities through an IdeaBlade PersistenceManager by id, by a filter
 * DTO, or by a caller-built plain or paged query. The logged methods catch exceptions, report them
 * to the ILoggingService and return an empty list or null, while SearchBy_NoCatch lets them
 * propagate. The DTO searches filter on company code, the Selected flag and the provider name;
 * only the logged SearchBy also accepts a list of names.
 */
using System;
using System.Data.Common;
using EntityServices.Interfaces;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Utilities;
using EntityServices.DTO;

namespace EntityServices.Services {
    /// <summary>
    /// Holds no state, so Dispose has nothing to release.
    /// </summary>
    public class WebStoreProviderService : IPersistenceService<WebStoreProvider>, IDisposable {
        public void Dispose() {
        }

        public EntityList<WebStoreProvider> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams
            , ILoggingService logger, QueryStrategy strategy, string loggingLevel) {
            EntityList<WebStoreProvider> entityList = new EntityList<WebStoreProvider>();

            if (!manager.IsConnected) {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try {
                // A DTO of another type, or null, returns the empty list without logging.
                if (searchParams is WebStoreProviderSearchDTO) {
                    try {
                        RdbQuery query = new RdbQuery(typeof(WebStoreProvider));
                        WebStoreProviderSearchDTO dto = searchParams as WebStoreProviderSearchDTO;
                        // A filter is added only for a value that is set: a positive CompanyCode,
                        // a non-null Selected, or a DisplayName that is not blank.
                        if (dto.CompanyCode > 0) {
                            query.AddClause(WebStoreProviderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        }
                        if (dto.Selected!=null) {
                            query.AddClause(WebStoreProviderDataRow.SelectedEntityColumn, EntityQueryOp.EQ, dto.Selected);
                        }
                        // DisplayName is matched against the Name column by equality, not by
                        // pattern.
                        if (!string.IsNullOrWhiteSpace(dto.DisplayName)) {
                            query.AddClause(WebStoreProviderDataRow.NameEntityColumn, EntityQueryOp.EQ, dto.DisplayName);
                        }
                        // A null ProviderNames makes `?.Count` null, so the comparison is false
                        // and no clause is added, the same as for an empty list. If DisplayName is
                        // also set, both clauses sit on the Name column.
                        if (dto.ProviderNames?.Count > 0) {
                            query.AddClause(WebStoreProviderDataRow.NameEntityColumn, EntityQueryOp.In, dto.ProviderNames);
                        }
                        return PmUtilities.GetEntities<WebStoreProvider>(manager, query, strategy);
                    } catch (Exception ex) {
                        logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
                    }
                }
            } catch (Exception ex) {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
            }
            return entityList;
        }

        /// <summary>
        /// Applies the same filters as SearchBy except ProviderNames, with no logging and no catch,
        /// so query errors reach the caller.
        /// </summary>
        public EntityList<WebStoreProvider> SearchBy_NoCatch(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy) {
            EntityList<WebStoreProvider> entityList = new EntityList<WebStoreProvider>();

            if (!manager.IsConnected)
                return entityList;
            

            if (searchParams is WebStoreProviderSearchDTO) {
                RdbQuery query = new RdbQuery(typeof(WebStoreProvider));
                WebStoreProviderSearchDTO dto = searchParams as WebStoreProviderSearchDTO;
                if (dto.CompanyCode > 0) {
                    query.AddClause(WebStoreProviderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                }
                if (dto.Selected != null) {
                    query.AddClause(WebStoreProviderDataRow.SelectedEntityColumn, EntityQueryOp.EQ, dto.Selected);
                }
                if (!string.IsNullOrWhiteSpace(dto.DisplayName)) {
                    query.AddClause(WebStoreProviderDataRow.NameEntityColumn, EntityQueryOp.EQ, dto.DisplayName);
                }
                return PmUtilities.GetEntities<WebStoreProvider>(manager, query, strategy);
            } else
                return entityList;
        }

        /// <summary>
        /// Unlike the other methods here, a failure gives null rather than an empty list, so
        /// callers need a null check.
        /// </summary>
        public EntityList<WebStoreProvider> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel) {
            try {
                return PmUtilities.GetEntities<WebStoreProvider>(manager, query, strategy);
            } catch (Exception ex) {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
            }
            return null;
        }

        public WebStoreProvider GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // A disconnected manager makes this fall through to return null, as a thrown
                // exception does.
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(WebStoreProvider));
                    query.AddClause(WebStoreProviderDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    // Applies equality on the id column and reads the result through
                    // PmUtilities.GetEntity.
                    return PmUtilities.GetEntity<WebStoreProvider>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        public EntityList<WebStoreProvider> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // The not-connected case is logged at info level and yields a fresh empty list.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<WebStoreProvider>();
            }
            try
            {
                // Reads the caller's paged query with no page count; errors are logged and also
                // end in an empty list.
                return PmUtilities.GetPages<WebStoreProvider>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<WebStoreProvider>();
        }
    }
}
