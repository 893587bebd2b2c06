/*
 * Reads rows of the viewSubCategoryInfo view in three ways: by Id, by filters from a
 * viewSubCategoryInfoSearchDTO, or by a caller-built query, which also has a paged variant.
 * Lookups by Id go straight to manager.GetEntity, while list reads go through
 * PmUtilities.GetEntities and PmUtilities.GetPages. Every method first checks the connection with
 * PmUtilities.IsConnected. On disconnection or a caught exception it logs, then returns null for a
 * single row or an empty list otherwise.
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
    /// The class holds no fields, so Dispose has nothing to release.
    /// </summary>
    public class viewSubCategoryInfoService : IPersistenceService<viewSubCategoryInfo>
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Matches Id against IdEntityColumn. Null is returned both when disconnected and after a
        /// caught exception, so null alone does not say which happened.
        /// </summary>
        public viewSubCategoryInfo GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            else
            {
                try
                {
                    var query = new RdbQuery(typeof(viewSubCategoryInfo));
                    query.AddClause(viewSubCategoryInfoDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewSubCategoryInfo>(query, strategy);
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    return null;
                }
            }
        }

        /// <summary>
        /// The filters are optional and stack. A DTO with CompanyCode 0 and ExcludeInactive false
        /// adds no clause and asks for every row of the view. A null or other-typed searchParams
        /// yields the empty retVal.
        /// </summary>
        public EntityList<viewSubCategoryInfo> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSubCategoryInfo> retVal = new EntityList<viewSubCategoryInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }
            else
            {
                try
                {
                    if (searchParams is viewSubCategoryInfoSearchDTO)
                    {
                        try
                        {
                            var query = new RdbQuery(typeof(viewSubCategoryInfo));

                            var usr = (searchParams as viewSubCategoryInfoSearchDTO);

                            // A zero or negative CompanyCode counts as unset, so no company clause
                            // is added.
                            if (usr.CompanyCode > 0)
                            {
                                query.AddClause(viewSubCategoryInfoDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, usr.CompanyCode);
                            }

                            // When ExcludeInactive is true, only rows whose Inactive column is
                            // false are kept. When it is false, no clause is added, so active and
                            // inactive rows both come back.
                            if (usr.ExcludeInactive)
                            {
                                query.AddClause(viewSubCategoryInfoDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                            }

                            // Returns from inside the try, so retVal is reached only for a
                            // non-matching searchParams type or after a logged exception.
                            return PmUtilities.GetEntities<viewSubCategoryInfo>(manager, query, strategy, 1);
                        }
                        catch (Exception e)
                        {
                            logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                        }
                    }
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                }

                return retVal;
            }
        }

        /// <summary>
        /// Runs the caller's query unchanged through PmUtilities.GetEntities, and logs and returns
        /// an empty list on failure.
        /// </summary>
        public EntityList<viewSubCategoryInfo> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSubCategoryInfo> retVal = new EntityList<viewSubCategoryInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }
            else
            {
                try
                {
                    return PmUtilities.GetEntities<viewSubCategoryInfo>(manager, query, strategy, 1);
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);

                    return retVal;
                }
            }
        }

        /// <summary>
        /// Passes the caller's paged query to PmUtilities.GetPages with Int32.MaxValue as its last
        /// argument and returns whatever list that produces. After a caught exception, the returned
        /// list is empty.
        /// </summary>
        public EntityList<viewSubCategoryInfo> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSubCategoryInfo> retVal = new EntityList<viewSubCategoryInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }
            else
            {
                try
                {
                    return PmUtilities.GetPages<viewSubCategoryInfo>(manager, query, strategy, Int32.MaxValue);
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);

                    return retVal;
                }
            }
        }
    }
}
