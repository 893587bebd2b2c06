using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models.RpcClasses
{
    /// <summary>Server methods on store quantities.</summary>
    public static class InvStoreQtyRpc
    {
        /// <summary>The quantity type of the audit rows a sale writes (the store-level stock change that web stores follow).</summary>
        public const long SaleQtyTypeId = 1;
        public const string SaleDocType = "SALE";

        /// <summary>Server method: args are the transaction id, the store (InvGroupId), the workstation id and the employee id.
        /// Each line of the transaction takes its quantity off the product's store quantity in that store and gets an audit row
        /// (decrement, previous quantity kept); lines whose product has no quantity row in the store are noted in Log and left.
        /// Everything is saved together. Answers a MethodResult&lt;Entity&gt; holding the changed quantities and the audits.</summary>
        public static object DeductTransactionQtys(PersistenceManager manager, params object[] args)
        {
            var result = new MethodResult<Entity> { ResultList = new List<Entity>(), Log = "DeductTransactionQtys" };
            try
            {
                long transactionId = Convert.ToInt64(args[0]);
                long invGroupId = Convert.ToInt64(args[1]);
                long workstationId = Convert.ToInt64(args[2]);
                long employeeId = Convert.ToInt64(args[3]);

                var details = manager.GetEntities<TransactionDetail>(
                    new RdbQuery(typeof(TransactionDetail), TransactionDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId), QueryStrategy.DataSourceOnly);
                result.Log += $"{Environment.NewLine}Lines: {details.Count}";
                foreach (var detail in details)
                {
                    var query = new RdbQuery(typeof(InvStoreQty), InvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, detail.ProductId);
                    query.AddClause(InvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                    var qty = manager.GetEntity<InvStoreQty>(query, QueryStrategy.DataSourceOnly);
                    if (qty.IsNullEntity)
                    {
                        result.Log += $"{Environment.NewLine}No store quantity for product {detail.ProductId} in store {invGroupId}.";
                        continue;
                    }
                    int previous = qty.StoreQuantity;
                    int sold = (int)detail.Quantity;
                    qty.StoreQuantity = previous - sold;
                    qty.LastSold = DateTime.Now;
                    qty.ModifyDate = DateTime.Now;
                    var audit = InvStoreQtyAudit.Create(manager, qty.CompanyCode, invGroupId, workstationId, detail.ProductId, null, qty.Id,
                        sold, previous, false, SaleQtyTypeId, employeeId, 0, SaleDocType, 0m, 0m, null, string.Empty);
                    if (!result.ResultList.Contains(qty)) result.ResultList.Add(qty);
                    result.ResultList.Add(audit);
                }
                if (result.ResultList.Count > 0) manager.SaveChanges(result.ResultList);
                result.ContinueOn = true;
                result.Log += $"{Environment.NewLine}Saved {result.ResultList.Count} rows.";
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                result.Log += Environment.NewLine + "Exception Thrown:" + ex.Message;
            }
            return result;
        }
        /// <summary>Runs GetInvStoreQtys on the server for the products (id to extended SKU) in one store of the company.</summary>
        public static MethodResult<Entity> GetInvStoreQtys_StartRPC(PersistenceManager manager, Dictionary<long, string> productDetails, long invGroupId, long companyCode) =>
            (MethodResult<Entity>)manager.InvokeServerMethod(GetInvStoreQtys, productDetails, invGroupId, companyCode);

        /// <summary>Server method: args are the products (Dictionary of product id to extended SKU), the store (InvGroupId) and
        /// the company code. Makes sure every product has a store quantity row in the store: missing rows are created with
        /// zero quantities and saved together. Answers a MethodResult&lt;Entity&gt; holding the store quantity rows of the products.</summary>
        public static object GetInvStoreQtys(PersistenceManager manager, params object[] args)
        {
            var result = new MethodResult<Entity> { ResultList = new List<Entity>(), Log = "GetInvStoreQtys" };
            try
            {
                var productDetails = args[0] as Dictionary<long, string> ?? new Dictionary<long, string>();
                long invGroupId = Convert.ToInt64(args[1]);
                long companyCode = Convert.ToInt64(args[2]);
                var created = new EntityList<Entity>();
                if (productDetails.Count > 0)
                {
                    var query = new RdbQuery(typeof(InvStoreQty), InvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.In, productDetails.Keys.ToList());
                    query.AddClause(InvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                    var existing = manager.GetEntities<InvStoreQty>(query, QueryStrategy.DataSourceOnly);
                    result.ResultList.AddRange(existing);
                    foreach (var product in productDetails.Where(p => !existing.Any(e => e.ProductId == p.Key)))
                    {
                        var qty = InvStoreQty.Create(manager, companyCode, invGroupId, product.Key, product.Value, 0, 0, 0, 0, 0);
                        created.Add(qty);
                        result.ResultList.Add(qty);
                    }
                    if (created.Count > 0) manager.SaveChanges(created);
                }
                result.ContinueOn = true;
                result.Log += $"{Environment.NewLine}Existing: {result.ResultList.Count - created.Count}, created: {created.Count}";
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                result.Log += Environment.NewLine + "Exception Thrown:" + ex.Message;
            }
            return result;
        }
    }
}
