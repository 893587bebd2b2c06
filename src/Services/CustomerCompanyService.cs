/*
 * Loads CustomerCompany entities through an IdeaBlade PersistenceManager that the caller supplies,
 * either by company code, by id, by the fields of a search DTO, or by a query the caller has
 * built. Each method first checks that the manager is connected through PmUtilities.IsConnected.
 * Any exception is sent to the caller's logger rather than rethrown. A failure or a lost
 * connection therefore comes back as an empty list, or as null for the single-entity lookup, so
 * callers must treat "nothing found" and "could not query" the same way.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;

using EntityServices.DTO;

namespace EntityServices.Services
{
    public class CustomerCompanyService : IPersistenceService<CustomerCompany>
    {
        /// <summary>
        /// Nothing to release here, because the manager and logger arrive as parameters on every
        /// call and no method stores or disposes them.
        /// </summary>
        public void Dispose(){

        }


        /// <summary>
        /// Builds a single equality clause on the company code column and returns every matching
        /// row, fetched with the caller's QueryStrategy.
        /// </summary>
        public EntityList<CustomerCompany> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel){

            try{

                // When the manager is not connected, this method returns an empty list without
                // logging the info message that SearchBy and ToEntityList write.
                if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
                {

                    RdbQuery q = new RdbQuery(typeof(CustomerCompany));
                    q.AddClause(CustomerCompanyDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    // Queries the manager directly here, while the list methods below go through
                    // PmUtilities.GetEntities.
                    return manager.GetEntities<CustomerCompany>(q, strategy);


                }

            }
            catch (Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            // Reached when the manager is not connected or after a logged exception, so the caller
            // cannot tell this result apart from a query with no matches.
            return new EntityList<CustomerCompany>();
        }

        /// <summary>
        /// Looks up one entity by its id column with an equality clause. It yields null when the
        /// manager is disconnected or the query throws.
        /// </summary>
        public CustomerCompany GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel){
            try{

                if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)){
                    RdbQuery q = new RdbQuery(typeof(CustomerCompany));
                    q.AddClause(CustomerCompanyDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
                    return manager.GetEntity<CustomerCompany>(q,strategy);



                }
            }
            catch (Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Only a CustomerCompanySearchDTO is understood. Any other IDataTransmissionObject falls
        /// through and returns the empty list without any log entry.
        /// </summary>
        public EntityList<CustomerCompany> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel){
            EntityList<CustomerCompany> Entities = new EntityList<CustomerCompany>();
            
            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)){
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return Entities;
            }
            try {

                if (searchParams is CustomerCompanySearchDTO){
                    try{
                
                        CustomerCompanySearchDTO dto = searchParams as CustomerCompanySearchDTO;
                        RdbQuery q = new RdbQuery(typeof(CustomerCompany));
                    
                        // Blank or whitespace-only fields are skipped, so each filled field adds
                        // one exact-match clause. For example, a DTO with a name and an email but
                        // a blank phone produces two clauses, and one with all three blank
                        // produces a query with no clauses.
                        if (!String.IsNullOrWhiteSpace(dto.CompanyName)){
                            q.AddClause(CustomerCompanyDataRow.CompanyNameEntityColumn, EntityQueryOp.EQ, dto.CompanyName);
                        }
                        if (!String.IsNullOrWhiteSpace(dto.CompanyPhone)){
                            q.AddClause(CustomerCompanyDataRow.CompanyPhoneEntityColumn, EntityQueryOp.EQ, dto.CompanyPhone);
                        }
                        if (!String.IsNullOrWhiteSpace(dto.CompanyEmail)){
                            q.AddClause(CustomerCompanyDataRow.CompanyEmailEntityColumn, EntityQueryOp.EQ, dto.CompanyEmail);
                        }

                        return Utilities.PmUtilities.GetEntities<CustomerCompany>(manager, q, strategy);

                    }
                    catch (Exception e ){
                        // After logging, control leaves both try blocks and reaches the final
                        // return of the empty list.
                        logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
                    }

                }


            } catch (Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            return Entities;
            

        }

        /// <summary>
        /// Runs a query the caller built elsewhere, so the only checks here are the connection
        /// check and exception logging.
        /// </summary>
        public EntityList<CustomerCompany> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel){
            EntityList<CustomerCompany> Entities = new EntityList<CustomerCompany>();
            
            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)){
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return Entities;
            }
            try{
                Entities = Utilities.PmUtilities.GetEntities<CustomerCompany>(manager, query, strategy);

            }
            catch (Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            return Entities;
        }

        /// <summary>
        /// Same pattern as ToEntityList, but fetches through PmUtilities.GetPages with a
        /// PagedRdbQuery.
        /// </summary>
        public EntityList<CustomerCompany> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel){
            EntityList<CustomerCompany> Entities = new EntityList<CustomerCompany>();
            
            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel)){
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return Entities;
            }
            try{
                Entities = Utilities.PmUtilities.GetPages<CustomerCompany>(manager, query, strategy);

            }
            catch (Exception e ){
                logger.LogException(e,String.Empty,String.Empty,String.Empty,loggingLevel);
            }
            return Entities;
            
        }
    }
}
