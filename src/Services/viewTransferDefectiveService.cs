/*
 * Reads viewTransferDefective rows through an IdeaBlade PersistenceManager, by company code, from
 * a viewTransferDefectiveSearchDTO, or from a query the caller has built. Unlike the other
 * services here, the connection checks read manager.IsConnected directly instead of calling
 * PmUtilities.IsConnected. ToEntityList relies only on its catch block around
 * PmUtilities.GetEntities. Exceptions are logged through the supplied ILoggingService and turned
 * into an empty EntityList. In SearchBy, the NotReceived flag maps to a null test on the
 * ReceivedBy column rather than to a value comparison.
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
    public class viewTransferDefectiveService : IPersistenceService<viewTransferDefective>
    {
        public void Dispose()
        {
        }

        public EntityList<viewTransferDefective> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // When the manager is not connected nothing is logged and the empty list below is
                // returned; a companyCode of 0 is queried as given.
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewTransferDefective));
                    query.AddClause(viewTransferDefectiveDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    // This path calls manager.GetEntities directly instead of going through
                    // PmUtilities.GetEntities.
                    return manager.GetEntities<viewTransferDefective>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
            }
            return new EntityList<viewTransferDefective>();
        }

        public EntityList<viewTransferDefective> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransferDefective> result = new EntityList<viewTransferDefective>();
            // Disconnection is logged at info level, and the empty list is returned before any
            // query is built.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                // A null or differently typed searchParams falls through to the empty result.
                if (searchParams is viewTransferDefectiveSearchDTO)
                {
                    try
                    {
                        int parameterCount = 0;
                        viewTransferDefectiveSearchDTO passedParams = searchParams as viewTransferDefectiveSearchDTO;

                        RdbQuery query = new RdbQuery(typeof(viewTransferDefective));
                        // CompanyCode, DestinationInvGroup and OriginatingInvGroup each add an
                        // equality clause only when above 0, so a DTO with all three at 0 and
                        // NotReceived null queries every row.
                        if (passedParams.CompanyCode > 0)
                        {
                            query.AddClause(viewTransferDefectiveDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, passedParams.CompanyCode);
                            parameterCount++;
                        }
                        if (passedParams.DestinationInvGroup > 0)
                        {
                            query.AddClause(viewTransferDefectiveDataRow.DestinationInvGroupEntityColumn, EntityQueryOp.EQ, passedParams.DestinationInvGroup);
                            parameterCount++;
                        }
                        if (passedParams.OriginatingInvGroup > 0)
                        {
                            query.AddClause(viewTransferDefectiveDataRow.OriginatingInvGroupEntityColumn, EntityQueryOp.EQ, passedParams.OriginatingInvGroup);
                            parameterCount++;
                        }
                        // A null NotReceived leaves ReceivedBy unfiltered. True keeps rows with no
                        // ReceivedBy value, and any other value keeps rows where ReceivedBy is
                        // filled in.
                        if (passedParams.NotReceived != null)
                        {
                            if (passedParams.NotReceived==true)
                            {
                                query.AddClause(viewTransferDefectiveDataRow.ReceivedByEntityColumn, EntityQueryOp.IsNull);
                            }
                            else
                            {
                                query.AddClause(viewTransferDefectiveDataRow.ReceivedByEntityColumn, EntityQueryOp.IsNotNull);
                            }
                            parameterCount++;
                        }
                        return PmUtilities.GetEntities<viewTransferDefective>(manager, query, strategy);
                    }
                    catch (Exception e)
                    {
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// A failure inside PmUtilities.GetEntities is caught, logged and answered with the empty
        /// list.
        /// </summary>
        public EntityList<viewTransferDefective> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransferDefective> result = new EntityList<viewTransferDefective>();
            try
            {
                return PmUtilities.GetEntities<viewTransferDefective>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        public viewTransferDefective GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }

        public EntityList<viewTransferDefective> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return new EntityList<viewTransferDefective>();
        }
    }
}
