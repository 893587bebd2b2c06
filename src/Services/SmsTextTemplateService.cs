/*
 * Loads SmsTextTemplate entities through an IdeaBlade PersistenceManager, either by Id, by filters
 * from a search object, or by running a query the caller built. Each method first asks
 * PmUtilities.IsConnected and, when that fails, logs and returns null or an empty list without
 * querying. Otherwise it builds or forwards an RdbQuery and hands it to the manager or to
 * PmUtilities. Exceptions from the query are logged and turned into null or an empty list, so an
 * empty result can mean no match, no connection or a failure.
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
    public class SmsTextTemplateService : IPersistenceService<SmsTextTemplate>, IDisposable
    {
        /// <summary>
        /// The class has no fields, so Dispose has nothing to release and leaving it uncalled
        /// changes nothing.
        /// </summary>
        public void Dispose()
        {
        }
        /// <summary>
        /// Gets an entity by its pk
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="Id"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public SmsTextTemplate GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // This check sits before the try, so an exception thrown inside
            // PmUtilities.IsConnected reaches the caller instead of being logged here.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery qry = new RdbQuery(typeof(SmsTextTemplate));
                // A single equality clause on the Id column, so at most the row with that key is
                // requested.
                qry.AddClause(SmsTextTemplateDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<SmsTextTemplate>(qry, strategy);
            }
            catch (Exception ex)
            {
                // The three context strings are passed empty; the method then answers null, the
                // same value it gives when not connected.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Return list of entities based on on parameters in IDataTransmissionObject
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="searchParams"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<SmsTextTemplate> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var list = new EntityList<SmsTextTemplate>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                // A null argument or any other DTO type fails this test, so no query runs, nothing
                // is logged, and the empty list is returned.
                if (searchParams is SmsTextTemplateSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(SmsTextTemplate));
                        SmsTextTemplateSearchDTO s = searchParams as SmsTextTemplateSearchDTO;

                        // Zero or a negative code adds no company filter, so templates of every
                        // company can match; CompanyCode 0 with ExcludeInactive true returns every
                        // active template across companies.
                        if (s.CompanyCode > 0)
                        {
                            query.AddClause(SmsTextTemplateDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, s.CompanyCode);
                        }

                        // A null enum adds no clause, so any order type matches.
                        if (s.OrderTypeEnum != null)
                        {
                            query.AddClause(SmsTextTemplateDataRow.OrderTypeEnumEntityColumn, EntityQueryOp.EQ, s.OrderTypeEnum);
                        }
                        if (s.MessageTypeEnum != null)
                        {
                            query.AddClause(SmsTextTemplateDataRow.MessageTypeEnumEntityColumn, EntityQueryOp.EQ, s.MessageTypeEnum);
                        }

                        // Only a true value adds the filter, which then keeps rows whose Inactive
                        // column equals false.
                        if (s.ExcludeInactive == true)
                        {
                            query.AddClause(SmsTextTemplateDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                        }

                        // A positive ExcludeId removes that one row with a not-equal clause;
                        // ExcludeId 7 returns every other match but not the template with Id 7.
                        if (s.ExcludeId > 0)
                        {
                            query.AddClause(SmsTextTemplateDataRow.IdEntityColumn, EntityQueryOp.NE, s.ExcludeId);
                        }

                        // With no filter set the query has no clauses and every SmsTextTemplate
                        // row is returned.
                        return PmUtilities.GetEntities<SmsTextTemplate>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and control falls through to return the empty
                        // list created at the start.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown outside the inner try, such as the type test, and
                // likewise ends with the empty list.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return list;
        }
        
        /// <summary>
        /// Method to return list of entities based on any valid reults from a RdbQuery object.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="logger"></param>
        /// <param name="query"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<SmsTextTemplate> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Returned unchanged when not connected or when the query throws.
            EntityList<SmsTextTemplate> list = new EntityList<SmsTextTemplate>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                // The caller's query is run as given; its entity type and clauses are not checked
                // here.
                return PmUtilities.GetEntities<SmsTextTemplate>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return list;
        }

        public EntityList<SmsTextTemplate> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<SmsTextTemplate> list = new EntityList<SmsTextTemplate>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                // Paging is handled by PmUtilities.GetPages from the settings carried in the
                // PagedRdbQuery.
                return PmUtilities.GetPages<SmsTextTemplate>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return list;
        }


    }
}
