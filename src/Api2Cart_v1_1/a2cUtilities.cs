/*
 * Static helpers that turn service responses into view models and queue stock pushes. Deserialize
 * reads a string as XML or as JSON, following the connector's data format. The Extract methods map
 * lists or arrays of response objects into view-model lists and return an empty list, not null,
 * when there is nothing to map. The variant extractors first build the parent product's option
 * list and share it with every variant. CreatePushRequests keeps newly added audits with QtyTypeId
 * 1, turns each into a quantity adjustment, and starts one server call for all of them; exceptions
 * are logged, not thrown.
 */
using EntityServices.Api2Cart_v1_1.Models;
using IdeaBlade.Persistence;
using IdeaBlade.Rdb;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.Json;
using Product = RT2_5.Models.Api2Cart_v1_1.Json.Product;
using RT2_5.Models.Interfaces;
using RT2_5.Models.RpcClasses;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace EntityServices.Api2Cart_v1_1
{
    public class a2cUtilities
    {
        /// <summary>
        /// Always reads XML. The text must match the layout XmlSerializer expects for T, or
        /// Deserialize throws an InvalidOperationException.
        /// </summary>
        public static T Deserialize<T>(string input) where T : class
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));

            using (StringReader sr = new StringReader(input))
            {
                return (T)ser.Deserialize(sr);
            }
        }

        /// <summary>
        /// The format is picked by an exact, case-sensitive match of connector.getDataFormat
        /// against "xml" or "json". Any other value returns null, the default for a class type,
        /// without reading input.
        /// </summary>
        public static T Deserialize<T>(string input, a2cSimpleConnector_v1_1 connector) where T : class
        {
            if (connector.getDataFormat == "xml")
            {
                XmlSerializer ser = new XmlSerializer(typeof(T));

                using (StringReader sr = new StringReader(input))
                {
                    return (T)ser.Deserialize(sr);
                }
            }
            else if (connector.getDataFormat == "json")
            {
                // A default JsonSerializer is used, so JSON members bind to T by Newtonsoft's
                // default name matching, and absent members keep their defaults.
                JsonSerializer ser = new JsonSerializer();
                
                using (StringReader sr = new StringReader(input))
                {
                    using (JsonTextReader jr = new JsonTextReader(sr as TextReader))
                    {
                        return ser.Deserialize<T>(jr);
                    }
                }
            }
            else
                return default(T);
        }

        /// <summary>
        /// Null, empty or whitespace input returns an empty string. Otherwise the JSON is read
        /// token by token and rewritten with indented formatting, so only layout changes, not
        /// content.
        /// </summary>
        public static string FormatJsonString(string input)
        {
            string formattedJson = string.Empty;

            if (!string.IsNullOrWhiteSpace(input))
            {
                using (StringReader sr = new StringReader(input))
                {
                    using (StringWriter sw = new StringWriter())
                    {
                        JsonTextReader jtr = new JsonTextReader(sr);
                        JsonTextWriter jtw = new JsonTextWriter(sw) { Formatting = Formatting.Indented }; ;
                        jtw.WriteToken(jtr);
                        formattedJson = sw.ToString();
                    }
                }
            }

            return formattedJson;
        }

        public static List<a2cOrderViewModel> ExtractOrderVMs(List<Order> orderList)
        {
            List<a2cOrderViewModel> orderVMs = new List<a2cOrderViewModel>();

            // Orders map one to one and in order into a2cOrderViewModel. A null or empty list
            // gives an empty result.
            if (orderList?.Count > 0)
            {
                foreach (var order in orderList)
                {
                    orderVMs.Add(new a2cOrderViewModel(order));
                }
            }

            return orderVMs;
        }

        public static List<ProductOptionViewModel> ExtractOptionVMs(Combinations[] combinations)
        {
            List<ProductOptionViewModel> optionList = new List<ProductOptionViewModel>();

            // Only the first Combinations entry is read; any later entries are ignored. Each of
            // its combination items becomes one option with id, name and value id, but with no
            // ValueName.
            if (combinations != null && combinations?.FirstOrDefault()?.combination?.Count() > 0)
            {
                foreach (var option in combinations?.FirstOrDefault()?.combination)
                {
                    var vm = new ProductOptionViewModel
                    {
                        OptionId = option.option_id,
                        OptionName = option.name,
                        ValueId = option.value_id
                    };

                    optionList.Add(vm);
                }
            }

            return optionList;
        }

        public static List<ProductOptionViewModel> ExtractOptionVMs(Combination[] combinations, List<ProductOptionViewModel> optionList)
        {
            List<ProductOptionViewModel> vmList = new List<ProductOptionViewModel>();

            if (combinations != null && combinations?.Count() > 0)
            {
                foreach (var option in combinations)
                {
                    // The option name is looked up in optionList by matching OptionId. With no
                    // match, OptionName is null. optionList must not be null when combinations has
                    // items.
                    var keyLook = optionList.FirstOrDefault(f => f.OptionId.Equals(option.option_id));
                    var vm = new ProductOptionViewModel()
                    {
                        OptionId = option.option_id,
                        OptionName = keyLook?.OptionName,
                        ValueId = option.option_value_id
                    };

                    vmList.Add(vm);
                }
            }

            return vmList;
        }

        public static List<ProductOptionViewModel> ExtractOptionVMs(RT2_5.Models.Api2Cart_v1_1.Json.Option[] product_options)
        {
            List<ProductOptionViewModel> optionList = new List<ProductOptionViewModel>();

            // Flattens options into one entry per option item. For example, an option with 3 items
            // yields 3 view models that share its OptionId and OptionName. Options that are null
            // or have no items add nothing.
            if (product_options != null && product_options?.Count() > 0)
            {
                foreach (var option in product_options)
                {
                    if (option?.option_items?.Count() > 0)
                    {
                        foreach (var item in option?.option_items)
                        {
                            var vm = new ProductOptionViewModel()
                            {
                                OptionId = option.id,
                                OptionName = option.name,
                                ValueId = item.id,
                                ValueName = item.name
                            };
                            optionList.Add(vm);
                        }
                    }
                }
            }

            return optionList;
        }

        public static List<a2cProductViewModel> ExtractProductVMs(List<Product> products)
        {
            List<a2cProductViewModel> productVMs = new List<a2cProductViewModel>();

            // Each product becomes one a2cProductViewModel in input order. Null or empty input
            // gives an empty list.
            if (products?.Count > 0)
            {
                foreach (var product in products)
                {
                    productVMs.Add(new a2cProductViewModel(product));
                }
            }

            return productVMs;
        }

        /// <summary>
        /// product must not be null, because product_options is read before any check. Options are
        /// built once and passed to every variant. Variants are flattened across every
        /// Product_Variants group, and groups whose product_variant is null are skipped. For
        /// example, groups of 2 and 3 variants give 5 view models.
        /// </summary>
        public static List<a2cVariantViewModel> ExtractVariantVMs(Product product)
        {
            List<a2cVariantViewModel> vmList = new List<a2cVariantViewModel>();

            //extracting parent's options into VMs
            var options = ExtractOptionVMs(product.product_options);

            if (product.product_variants != null)
            {
                //extracting children
                List<Product_Variant> childList = new List<Product_Variant>();
                List<Product_Variants> variants = product.product_variants.ToList();
                foreach (var item in variants)
                {
                    if (item.product_variant != null)
                    {
                        childList.AddRange(item.product_variant.ToList());
                    }
                }

                foreach (var variant in childList.ToList())
                {
                    var vm = new a2cVariantViewModel(product, variant, options);
                    vmList.Add(vm);
                }
            }

            return vmList;
        }

        public static List<a2cVariantViewModel> ExtractVariantVMs(Product product, List<Children> variants)
        {
            List<a2cVariantViewModel> vmList = new List<a2cVariantViewModel>();

            //extracting parent's options into VMs
            var options = ExtractOptionVMs(product.product_options);

            // Unlike the overload above, variants come in directly as Children. A null or empty
            // list gives an empty result, but product_options is still read first.
            if(variants?.Count > 0)
            {
                foreach (var variant in variants.ToList())
                {
                    var vm = new a2cVariantViewModel(variant, options);
                    vmList.Add(vm);
                }
            }
            
            return vmList;
        }

        public static List<a2cWarehouseViewModel> ExtractWarehouseVMs(List<warehouse> warehouses)
        {
            List<a2cWarehouseViewModel> vmList = new List<a2cWarehouseViewModel>();

            // Each warehouse maps to one a2cWarehouseViewModel. Null or empty input gives an empty
            // list.
            if(warehouses?.Count > 0)
            {
                foreach (var warehouse in warehouses)
                {
                    vmList.Add(new a2cWarehouseViewModel(warehouse));
                }
            }

            return vmList;
        }

        /// <summary>
        /// Narrows a mixed entity list to InvStoreQtyAudit rows that are newly added and have
        /// QtyTypeId 1. It then hands them to the list overload and logs any exception with
        /// exCoreInfo instead of throwing it.
        /// </summary>
        public static void CreatePushRequests(PersistenceManager manager, EntityList<Entity> entities, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                List<InvStoreQtyAudit> changedAuditsList = new List<InvStoreQtyAudit>();
                if (entities?.Count > 0)
                {
                    foreach (Entity item in entities)
                    {
                        //we want to push only IA + audit
                        if (item.GetType() == typeof(InvStoreQtyAudit))
                        {
                            InvStoreQtyAudit audit = (InvStoreQtyAudit)item;
                            if (audit.RowState == System.Data.DataRowState.Added && audit.QtyTypeId == 1)
                            {
                                changedAuditsList.Add(audit);
                            }
                        }
                    }
                }

                if (changedAuditsList.Count > 0)
                {
                    // The list overload applies the same filter again, so it also copes with
                    // unfiltered audits when called directly.
                    CreatePushRequests(manager, changedAuditsList, logger, exCoreInfo);
                }                
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }
        }

        //main
        public static void CreatePushRequests(PersistenceManager manager, List<InvStoreQtyAudit> audits, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                List<a2cQtyAdjustAmount> adjustments = new List<a2cQtyAdjustAmount>();
                // A null audits argument becomes an empty list, so nothing is sent and no
                // exception is raised.
                List<InvStoreQtyAudit> lowLevelAudits = audits?.Where(w => w.RowState == System.Data.DataRowState.Added && w.QtyTypeId == 1)?.ToList() ?? new List<InvStoreQtyAudit>();
                if (lowLevelAudits?.Count > 0)
                {
                    foreach (InvStoreQtyAudit audit in lowLevelAudits)
                    {
                        a2cQtyAdjustAmount adjust = new a2cQtyAdjustAmount()
                        {
                            ProductId = audit.ProductId,
                            InvGroupId = audit.InvGroupId
                        };
                        // Each adjustment sets only one side: IncreaseQty when Increment is true,
                        // otherwise ReduceQty. The amount is QuantityChanged plus UOMQtyChanged,
                        // so 5 and 2 give 7.
                        if (audit.Increment)
                            adjust.IncreaseQty = audit.QuantityChanged + audit.UOMQtyChanged;
                        else
                            adjust.ReduceQty = audit.QuantityChanged + audit.UOMQtyChanged;

                        adjustments.Add(adjust);
                    }
                }

                if (adjustments.Count > 0)
                {
                    //create PR record
                    string rpcCallbackToken = $"{DateTime.Now.Ticks}";
                    // All adjustments from this call go to the server in one request started with
                    // InvokeServerMethodAsync, tagged with a token built from the current local
                    // time in ticks. The method returns without waiting for its result.
                    manager.InvokeServerMethodAsync(WebQtyPushRPC.CreatePushRequestRPC, rpcCallbackToken, adjustments);
                }

            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }
        }
    }
}
