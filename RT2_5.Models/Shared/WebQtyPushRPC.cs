using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;

namespace RT2_5.Models.RpcClasses
{
    /// <summary>Server methods of the web quantity push queue.</summary>
    public static class WebQtyPushRPC
    {
        /// <summary>Server method: args[0] is the list of a2cQtyAdjustAmount. Each adjustment becomes one unprocessed
        /// A2Cv1_1_PushRequests row (product, store, increase, reduce), all saved together. Answers the number of rows made.</summary>
        public static object CreatePushRequestRPC(PersistenceManager manager, params object[] args)
        {
            var adjustments = (args.Length > 0 ? args[0] as IEnumerable<a2cQtyAdjustAmount> : null)?.ToList() ?? new List<a2cQtyAdjustAmount>();
            var requests = new EntityList<Entity>();
            var now = DateTime.Now;
            foreach (var adjust in adjustments)
            {
                var request = manager.CreateEntity<A2Cv1_1_PushRequests>();
                manager.GenerateId(request, A2Cv1_1_PushRequestsDataRow.IdEntityColumn);
                request.ProductId = adjust.ProductId;
                request.InvGroupId = adjust.InvGroupId;
                request.IncreaseQty = adjust.IncreaseQty;
                request.ReduceQty = adjust.ReduceQty;
                request.IsProcessed = false;
                request.CreateDate = now;
                request.AddToManager();
                requests.Add(request);
            }
            if (requests.Count > 0) manager.SaveChanges(requests);
            return requests.Count;
        }
    }
}
