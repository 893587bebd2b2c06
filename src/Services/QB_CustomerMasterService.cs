/*
 * Reads QB_CustomerMaster rows through a PersistenceManager in the same pattern as the other
 * entity services: a connection check first, then an RdbQuery with equality clauses, then
 * execution through the manager or PmUtilities. The search builds its filter from whichever fields
 * of a QB_CustomerMasterSearchDTO are filled in, so an empty DTO requests every customer. The two
 * paged overloads work as a pair: the RdbQuery version wraps the query in 5000-row pages and hands
 * it to the PagedRdbQuery version, which does the fetching. Exceptions are logged and swallowed,
 * leaving null or an empty list as the result.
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
    public class QB_CustomerMasterService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.QB_CustomerMaster>, System.IDisposable
    {
        /// <summary>
        /// No resources are held, so disposal does nothing.
        /// </summary>
        public void Dispose() { }


        public RT2_5.Models.QB_CustomerMaster GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, String loggingLevel)
        {
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(QB_CustomerMaster));
                // Looks the customer up by its CustomerId column, matching the id exactly.
                query.AddClause(RT2_5.Models.QB_CustomerMasterDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<RT2_5.Models.QB_CustomerMaster>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            // Reaching this line means the lookup threw an exception, which was logged above.
            return null;
        }


        public EntityList<RT2_5.Models.QB_CustomerMaster> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, String loggingLevel)
        {
            var entities = new EntityList<RT2_5.Models.QB_CustomerMaster>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // A DTO of any other type produces no query, and the empty list is returned as it
                // is.
                if (searchParams is EntityServices.DTO.QB_CustomerMasterSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(QB_CustomerMaster));

                        //COMPANY CODE METHOD  --------------------------------------
                        EntityServices.DTO.QB_CustomerMasterSearchDTO p = searchParams as EntityServices.DTO.QB_CustomerMasterSearchDTO;

                        // CompanyCode filters only when it is positive; a value of 0 means no
                        // company restriction.
                        if (p.CompanyCode > 0) { query.AddClause(RT2_5.Models.QB_CustomerMasterDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, p.CompanyCode); }

                        // Each text field adds its own equality clause only when it has a
                        // non-whitespace value, so a blank or spaces-only field is ignored. For
                        // example, a DTO with only LastName set filters on FamilyName alone.
                        // Matches are exact because every clause uses EQ.
                        if (string.IsNullOrWhiteSpace(p.DisplayName) == false) { query.AddClause(RT2_5.Models.QB_CustomerMasterDataRow.DisplayNameEntityColumn, EntityQueryOp.EQ, p.DisplayName); }
                        // The DTO names differ from the column names: FirstName maps to GivenName,
                        // LastName to FamilyName, Email to PrimaryEmailAddr and CustomerDid to
                        // CustomerDId.
                        if (string.IsNullOrWhiteSpace(p.FirstName) == false) { query.AddClause(RT2_5.Models.QB_CustomerMasterDataRow.GivenNameEntityColumn, EntityQueryOp.EQ, p.FirstName); }
                        if (string.IsNullOrWhiteSpace(p.LastName) == false) { query.AddClause(RT2_5.Models.QB_CustomerMasterDataRow.FamilyNameEntityColumn, EntityQueryOp.EQ, p.LastName); }
                        if (string.IsNullOrWhiteSpace(p.CompanyName) == false) { query.AddClause(RT2_5.Models.QB_CustomerMasterDataRow.CompanyNameEntityColumn, EntityQueryOp.EQ, p.CompanyName); }
                        if (string.IsNullOrWhiteSpace(p.Email) == false) { query.AddClause(RT2_5.Models.QB_CustomerMasterDataRow.PrimaryEmailAddrEntityColumn, EntityQueryOp.EQ, p.Email); }
                        if (string.IsNullOrWhiteSpace(p.Other) == false) { query.AddClause(RT2_5.Models.QB_CustomerMasterDataRow.OtherEntityColumn, EntityQueryOp.EQ, p.Other); }
                        if (string.IsNullOrWhiteSpace(p.CustomerDid) == false) { query.AddClause(RT2_5.Models.QB_CustomerMasterDataRow.CustomerDIdEntityColumn, EntityQueryOp.EQ, p.CustomerDid); }


                        //--------------------------------------------

                        entities = PmUtilities.GetEntities<RT2_5.Models.QB_CustomerMaster>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, "", "", "", loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return entities;
        }

        public EntityList<RT2_5.Models.QB_CustomerMaster> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, String loggingLevel)
        {
            var entities = new EntityList<RT2_5.Models.QB_CustomerMaster>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // Runs the caller's query as given, adding no clauses of its own.
                entities = PmUtilities.GetEntities<RT2_5.Models.QB_CustomerMaster>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return entities;
        }


        public EntityList<RT2_5.Models.QB_CustomerMaster> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, String loggingLevel)
        {
            var entities = new EntityList<RT2_5.Models.QB_CustomerMaster>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            // Wraps the plain query so that rows are fetched in pages of 5000 instead of in one
            // call; for example, 12000 matching rows would span three pages.
            try
            {
                // Set up paging query with 5000 records per page
                int recordsPerPage = 5000;
                // Because pagedQuery has the static type PagedRdbQuery, the call below binds to
                // the PagedRdbQuery overload instead of recursing into this method. That overload
                // repeats the connection check and logs its own errors.
                PagedRdbQuery pagedQuery = new PagedRdbQuery(query)
                {
                    PageSize = recordsPerPage,
                    PagesShouldOverlap = false
                };

                // Use the overload that accepts PagedRdbQuery directly
                entities = ToEntityListPaged(manager, logger, pagedQuery, strategy, loggingLevel);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            // Holds the paged results, or the empty list if wrapping the query or fetching it
            // failed.
            return entities;
        }

        public EntityList<RT2_5.Models.QB_CustomerMaster> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, String loggingLevel)
        {
            var entities = new EntityList<RT2_5.Models.QB_CustomerMaster>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            // Int32.MaxValue, the largest int, is given as the limit argument, so this method sets
            // no smaller bound of its own.
            try
            {
                // unlimited id count
                entities = PmUtilities.GetPages<RT2_5.Models.QB_CustomerMaster>(manager, query, strategy, Int32.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return entities;
        }

    }
}
