/*
 * Searches the product catalog through the procSelectProductCatalog stored procedure. It takes the
 * typed search DTO directly and sends its inventory group, department hierarchy codes and text
 * filters as twelve named parameters. Results come back as an entity list, which is empty when the
 * manager is disconnected or anything in the call throws.
 */
using System;
using EntityServices.DTO;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System.Data;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class procSelectProductCatalogService : IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// The DTO is typed, so there is no type test. A null dto makes the first parameter line
        /// throw, and the catch below turns that into a logged error and an empty list.
        /// </summary>
        public EntityList<procSelectProductCatalog> SearchBy(PersistenceManager manager, procSelectProductCatalogSearchDTO dto, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procSelectProductCatalog>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
			try
            {
				 StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procSelectProductCatalog", typeof(procSelectProductCatalog));
                // The group id and the three hierarchy codes go as Int64, and the remaining eight
                // filters go as strings.
                query.Parameters.Add(new RdbParameter("@invGroupId", System.Data.DbType.Int64) { Value = dto.InvGroupId });
				query.Parameters.Add(new RdbParameter("@deptCode", System.Data.DbType.Int64) { Value = dto.DepartmentCode });
				query.Parameters.Add(new RdbParameter("@catgCode", System.Data.DbType.Int64) { Value = dto.CategoryCode });
				query.Parameters.Add(new RdbParameter("@subCatgCode", System.Data.DbType.Int64) { Value = dto.SubcategoryCode });
				query.Parameters.Add(new RdbParameter("@vendor", System.Data.DbType.String) { Value = dto.Vendor });
				query.Parameters.Add(new RdbParameter("@brand", System.Data.DbType.String) { Value = dto.Brand });
				query.Parameters.Add(new RdbParameter("@sku", System.Data.DbType.String) { Value = dto.Sku });
				query.Parameters.Add(new RdbParameter("@skuExt", System.Data.DbType.String) { Value = dto.SkuExtended });
				// DescriptionContains is passed as is; this method adds no wildcards to it.
				query.Parameters.Add(new RdbParameter("@description", System.Data.DbType.String) { Value = dto.DescriptionContains });
				query.Parameters.Add(new RdbParameter("@size1", System.Data.DbType.String) { Value = dto.Size1 });
				query.Parameters.Add(new RdbParameter("@size2", System.Data.DbType.String) { Value = dto.Size2 });
				query.Parameters.Add(new RdbParameter("@color", System.Data.DbType.String) { Value = dto.Color });


                // Goes straight to the manager, so the strategy argument does not affect this
                // query.
                entities = manager.GetEntities<procSelectProductCatalog>(query);
			
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }
    }
}
