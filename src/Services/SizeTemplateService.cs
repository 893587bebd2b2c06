/*
 * Reads SizeTemplate entities through an IdeaBlade PersistenceManager. Each query method checks
 * the manager's connection with PmUtilities.IsConnected, then builds or receives an RdbQuery and
 * runs it with the caller's QueryStrategy. Errors are caught and passed to the ILoggingService
 * rather than thrown. The list methods then answer with an empty EntityList, and the single-entity
 * methods answer with null. The manager, logger, strategy and logging level arrive as arguments on
 * every call, so these methods share no state between calls.
 */
#nullable disable 

namespace EntityServices.Services
{
    #region Using Directives

    using System;
    using EntityServices.Interfaces;
    using EntityServices.Utilities;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using RT2_5.Models;
    using RT2_5.Models.Interfaces;
    using EntityServices.DTO;

    #endregion
    
    public partial class SizeTemplateService : IPersistenceService<SizeTemplate>
    {
        #region Dispose Methods

        public void Dispose()
        {
        }

        #endregion
        #region CRUD


        /// <summary>
        /// The entity request is by type alone with no clause, so the result is every SizeTemplate
        /// the manager yields for the given strategy.
        /// </summary>
        public EntityList<SizeTemplate> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // A disconnected manager gives a new empty list, not null, so callers can
                // enumerate the result without a null check.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<SizeTemplate>();
                }
                if (manager.IsConnected)
                {
                    return manager.GetEntities<SizeTemplate>(strategy);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with empty context strings and then fall through to the
                // empty list returned below.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<SizeTemplate>();
        }

        /// <summary>
        /// Builds an exact-match query from a SizeTemplateSearchDTO. A null searchParams, or a DTO
        /// of any other type, fails the type test and gets back the empty list created up front.
        /// </summary>
        public EntityList<SizeTemplate> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var resultList = new EntityList<SizeTemplate>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultList;
            }

            try
            {
                if (searchParams is SizeTemplateSearchDTO)
                {

                    try
                    {
            				int SearchParamCount = 0; 
            				var temp = searchParams as SizeTemplateSearchDTO;
            				var query = new RdbQuery(typeof(SizeTemplate));
//FILTER fields
            				
            				if(!string.IsNullOrWhiteSpace(temp.Name))
            				{
            					// Blank or whitespace-only names add no clause, so a name of "  "
            					// counts as not given; any other name must match exactly.
            					query.AddClause(SizeTemplateDataRow.NameEntityColumn, EntityQueryOp.EQ, temp.Name);
            					SearchParamCount = SearchParamCount + 1;
            				}
            				// An Id of zero or below counts as unset. For example, Id 7 with Name
            				// "Kids" adds both clauses, while Id 0 with an empty name leaves the
            				// query with no clause at all.
            				if(temp.Id > 0)
            				{
            					query.AddClause(SizeTemplateDataRow.IdEntityColumn, EntityQueryOp.EQ, temp.Id);
            					SearchParamCount = SearchParamCount + 1;
            				}

            				resultList = PmUtilities.GetEntities<SizeTemplate>(manager, query, strategy, 1);
            				return resultList;
                    }
                    catch (Exception ex)
                    {
                        // A failed build or fetch is logged here, and control falls to the final
                        // return, which gives the empty list.
                        logger.LogException(ex,  string.Empty,  string.Empty,  string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return resultList;
        }

        /// <summary>
        /// Executes the given query and returns a list of SizeTemplate objects.
        /// </summary>
        /// <param name="manager">Persistence Manager.</param>
        /// <param name="logger">LoggingService</param>
        /// <param name="query">The query to execute.</param>
        /// <returns>Always returns a valid instance of </returns>
        public EntityList<SizeTemplate> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Runs a query the caller has already built. The pre-made empty list is what comes
            // back when the manager is disconnected or the fetch throws.
            var entityList = new EntityList<SizeTemplate>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetEntities<SizeTemplate>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex,  string.Empty,  string.Empty,  string.Empty, loggingLevel);
            }

            return entityList;
        }
        /// <summary>
        /// Filters on the exact template name only. Both a disconnected manager and an exception
        /// give null, so callers must check the result before using it.
        /// </summary>
        public SizeTemplate GetBySizeTemplateName(PersistenceManager manager, long companyCode, long invGroupId, string templateName, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new RdbQuery(typeof(SizeTemplate));
                query.AddClause(SizeTemplateDataRow.NameEntityColumn, EntityQueryOp.EQ, templateName);
                return manager.GetEntity<SizeTemplate>(query, strategy);

            }
            catch (Exception ex)
            {

                logger.LogException(ex,  string.Empty,  string.Empty,  string.Empty, loggingLevel);
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Fetches one template by its Id column. Null comes back when the manager is disconnected
        /// or the lookup throws.
        /// </summary>
        public SizeTemplate GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(SizeTemplate));
                    query.AddClause(SizeTemplateDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<SizeTemplate>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Paging is carried by the PagedRdbQuery and applied by PmUtilities.GetPages. Both
        /// disconnection and errors yield a new empty list.
        /// </summary>
        public EntityList<SizeTemplate> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<SizeTemplate>();
            }
            try
            {
                return PmUtilities.GetPages<SizeTemplate>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<SizeTemplate>();
        }
    }
}
