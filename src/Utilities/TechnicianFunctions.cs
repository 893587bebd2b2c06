/*
 * Makes sure per-company default records exist: AR payment, gift card, labor and flash products, a
 * default department and product status, and messaging and payment settings. It also repairs
 * customers that have no primary address, builds defective-item records from inventory quantities,
 * and inspects or prunes old ClickOnce deployment folders. Most confirm routines follow one
 * pattern. They query through a disposable service using the caller's PersistenceManager and
 * QueryStrategy, reuse the first match or create a new entity, and then save through that same
 * manager. Most methods catch exceptions and pass them to the supplied logger, returning a string,
 * null or partial result instead. ConfrimDefaultProductStatus and DirSize have no handler, so
 * their exceptions reach the caller.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EntityServices.Utilities
{
	public static class TechnicianFunctions
	{
		#region Methods

		/// <summary>
		/// Marks the first address of every customer that has no primary address as the primary address.
		/// </summary>
		public static string DefaultCustomersPrimaryAddress2(
			PersistenceManager manager,
			QueryStrategy strategy,
			ILoggingService logger,
			ExCoreInfo exCoreInfo)
		{
			// Stays empty when no customer needs an update, so an empty return means nothing was
			// saved, which is different from a SUCCESS or ERROR message.
			string result = string.Empty;

			try
			{
				var entityList = new EntityList<Entity>();

				int custPrimCount = 0;
				var customerList = new List<long>();

				//get all unique CustomerCode values from the ViewCustomerPrimaryDetails list
				using (var customerPrimaryService = new EntityServices.Services.viewCustomerPrimaryDetailService())
				{
					var vCustPrim = new EntityList<viewCustomerPrimaryDetail>();
					var queryCPD = new RdbQuery(typeof(viewCustomerPrimaryDetail));
					// Only view rows whose Address1 column is null are read, fetched in
					// non-overlapping pages of 5000 rows.
					queryCPD.AddClause(viewCustomerPrimaryDetailDataRow.Address1EntityColumn, EntityQueryOp.EQ, null);
					var queryCPDPaged = new PagedRdbQuery(queryCPD)
					{
						PageSize = 5000,
						PagesShouldOverlap = false
					};

					vCustPrim.AddRange(customerPrimaryService.ToEntityListPaged(manager, logger, queryCPDPaged, strategy, exCoreInfo.LoggingLevel));

					customerList = vCustPrim.Select(s => s.CustomerCode).ToList();
				}

				//get all CustomerAddressses by CustomerCode
				using (var addressService = new EntityServices.Services.CustomerAddressService())
				{
					var addressList = addressService.GetByCustomerCodeList(manager, customerList.ToList(), logger, strategy, exCoreInfo);

					// Grouping by CustomerCode handles each customer once. The first address in
					// each group, in the order the service returned them, is the one promoted.
					// Example: a customer with addresses A and B, neither primary, gets A marked
					// primary, while a customer whose B is already primary is left unchanged.
					var query1 = addressList.GroupBy(g => g.CustomerCode);
					foreach (var rows in query1)
					{
						var row = rows.FirstOrDefault();
						int count = rows.Count(c => c.IsPrimary);

						if (row is not null && !row.IsNullEntity && count == 0)
						{
							row.IsPrimary = true;
							entityList.Add(row);
						}
					}
				}

				if (entityList.Count > 0)
				{
					// Only rows in the Modified state are counted, so the message reports rows
					// that actually changed.
					custPrimCount = entityList.Count(c => c.RowState.Equals(System.Data.DataRowState.Modified));
					// This parameterless SaveChanges call persists every pending change held by
					// the manager, not only the rows collected in entityList.
					var sr = manager.SaveChanges();
					// A null save result is treated the same as a failed save.
					if (sr?.Ok ?? false)
					{
						result = $"SUCCESS: Total Customers updated: {custPrimCount}";
					}
					else
					{
						result = "ERROR: NO Customers updated, SaveOperation failed";
					}
				}
			}
			catch (Exception x)
			{
				logger.LogException(x, exCoreInfo, false);
				// The exception is logged, and its message is also returned with an ERROR prefix
				// so the caller can display it.
				result = "ERROR: " + x.Message;
			}
			return result;
		}

		public static string ConfirmDefaultArPaymentProduct(
			PersistenceManager manager,
			long companyCode,
			long employeeId,
			QueryStrategy strategy,
			ILoggingService logger,
			ExCoreInfo exCoreInfo)
		{
			string result = string.Empty;
			string sku = "ARPAY";
			try
			{
				Product p = null;
				ProductBarcode b = null;
				EntityList<Entity> listSaveEntities = new EntityList<Entity>();

				//confirm ProductStatus
				var status = EntityTools.GetDefaultProductStatus(manager, companyCode, strategy);
				// Without a default ProductStatus nothing is created or changed, and the empty
				// string is returned.
				if (status is not null && !status.IsNullEntity)
				{
					//get AR Payment Product
					var existing = EntityTools.GetProductBySkuExtended(manager, strategy, companyCode, sku);
					// A new product gets the status and the AR payment flag. An existing product
					// keeps its own status and AR payment flag, and only its inventory and tax
					// flags are forced.
					if (existing is null || existing.IsNullEntity)
					{
						//create AR Payment Product
						p = Product.Create(
								manager,
								"AR Payment",
								sku,
								sku,
								companyCode,
								employeeId,
								false,
								0,
								logger,
								exCoreInfo.LoggingLevel);

						p.ProductStatusId = status.Id;
						p.IsArPayment = true;
						p.IsNonInventory = true;
						p.IsTaxable = false;
					}
					else
					{
						p = existing;
						p.IsNonInventory = true;
						p.IsTaxable = false;
					}

					// Set on both paths, so the product ends up hidden whether it was created or
					// reused.
					p.UserVisible = false;
					listSaveEntities.Add(p);

					//get Barcode for AR Payment Product
					using (var barcodeService = new EntityServices.Services.BarcodeService())
					{
						//search for Barcode
						var query = new RdbQuery(typeof(ProductBarcode));
						// The barcode is matched on both product id and the SKU text. A product
						// that only has some other barcode therefore still gets an additional
						// barcode equal to its SKU.
						query.AddClause(ProductBarcodeDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, p.Id);
						query.AddClause(ProductBarcodeDataRow.BarcodeEntityColumn, EntityQueryOp.EQ, sku);

						var list = barcodeService.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel);
						if (list is null || list.Count == 0)
						{
							//create Barcode
							b = ProductBarcode.Create(manager,
								companyCode,
								p.Id,
								sku,
								logger,
								exCoreInfo.LoggingLevel);

							listSaveEntities.Add(b);
						}
					}

					// The product and any new barcode are saved together in one call. The returned
					// SaveResult is not examined and result is never assigned, so the caller
					// receives an empty string either way.
					SaveResult sr = manager.SaveChanges(listSaveEntities);
				}
			}
			catch (Exception x)
			{
				logger.LogException(x, exCoreInfo, false);
			}
			return result;
		}

		public static string ConfirmDefaultGiftCardProduct(
			PersistenceManager manager,
			long companyCode,
			long employeeId,
			QueryStrategy strategy,
			ILoggingService logger,
			ExCoreInfo exCoreInfo)
		{
			string result = string.Empty;
			string sku = "GIFTCARD";
			try
			{
				ProductStatus status = null;
				Product p = null;
				ProductBarcode b = null;
				EntityList<Entity> listSaveEntities = new EntityList<Entity>();

				//get the first ProductStatus
				using (var statusService = new EntityServices.Services.ProductStatusService())
				{
					// The status is the company's first ProductStatus row, not the company
					// default used for the AR payment product.
					var query = new RdbQuery(typeof(ProductStatus));
					// Only the company filter is applied, so whichever matching row comes first is
					// used.
					query.AddClause(ProductStatusDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
					var list = statusService.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel);
					if (list is not null && list.Count > 0)
					{
						status = list.FirstOrDefault();
					}
				}
				if (status is not null && !status.IsNullEntity)
				{
					using (var productService = new EntityServices.Services.ProductService())
					{
						var query = new RdbQuery(typeof(Product));
						query.AddClause(ProductDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
						// Because of the IsGiftCard clause, a product that has the GIFTCARD SKU
						// but is not flagged as a gift card is not found, and a second product is
						// created beside it.
						query.AddClause(ProductDataRow.IsGiftCardEntityColumn, EntityQueryOp.EQ, true);
						query.AddClause(ProductDataRow.SkuEntityColumn, EntityQueryOp.EQ, sku);
						var list = productService.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel);
						if (list == null || list.Count == 0)
						{
							//create Gift Card Product
							p = Product.Create(manager,
								"Gift Card",
								sku,
								sku,
								companyCode,
								employeeId,
								false,
								0,
								logger,
								exCoreInfo.LoggingLevel);
							p.ProductStatusId = status.Id;
							p.IsGiftCard = true;
							p.IsNonInventory = true;
							p.IsTaxable = false;
							// Created inactive. The reuse path below also forces Inactive, so the
							// gift card product is inactive and hidden on both paths.
							p.Inactive = true;

							listSaveEntities.Add(p);
						}
						else
						{
							// When several products match, only the first one is updated.
							p = list.FirstOrDefault();
							p.IsNonInventory = true;
							p.IsTaxable = false;
							p.Inactive = true;

							listSaveEntities.Add(p);
						}
						p.UserVisible = false;
					}

					//get Barcode for Gift Card Product
					using (var barcodeService = new EntityServices.Services.BarcodeService())
					{
						//search for Barcode
						var query = new RdbQuery(typeof(ProductBarcode));
						// p is set at this point because both branches above assign it.
						query.AddClause(ProductBarcodeDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, p.Id);
						query.AddClause(ProductBarcodeDataRow.BarcodeEntityColumn, EntityQueryOp.EQ, sku);

						var list = barcodeService.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel);
						if (list is null || list.Count == 0)
						{
							//create Barcode
							b = ProductBarcode.Create(manager,
								companyCode,
								p.Id,
								sku,
								logger,
								exCoreInfo.LoggingLevel);
							listSaveEntities.Add(b);
						}
					}

					// Saves the product and any new barcode in one call, as in the AR payment
					// routine.
					SaveResult sr = manager.SaveChanges(listSaveEntities);
				}
			}
			catch (Exception x)
			{
				logger.LogException(x, exCoreInfo, false);
			}
			return result;
		}

		public static string ConfirmDefaultLaborProduct(
			PersistenceManager manager,
			long companyCode,
			long employeeId,
			QueryStrategy strategy,
			ILoggingService logger,
			ExCoreInfo exCoreInfo)
		{
			string result = string.Empty;
			string sku = "LABOR";
			try
			{
				ProductStatus status = null;
				Product p = null;
				ProductBarcode b = null;
				EntityList<Entity> listSaveEntities = new EntityList<Entity>();

				//get the first ProductStatus
				using (var statusService = new EntityServices.Services.ProductStatusService())
				{
					// As in the gift card routine, this takes the company's first ProductStatus
					// row rather than the default returned by EntityTools.
					var query = new RdbQuery(typeof(ProductStatus));
					query.AddClause(ProductStatusDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
					var list = statusService.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel);
					if (list is not null && list.Count > 0)
					{
						status = list.FirstOrDefault();
					}
				}
				if (status is not null && !status.IsNullEntity)
				{
					using (var productService = new EntityServices.Services.ProductService())
					{
						var query = new RdbQuery(typeof(Product));
						// Matched on SKU within the company, so any existing LABOR product is
						// turned into the labor product.
						query.AddClause(ProductDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
						query.AddClause(ProductDataRow.SkuEntityColumn, EntityQueryOp.EQ, sku);
						var list = productService.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel);
						if (list == null || list.Count == 0)
						{
							//create Labor Product
							p = Product.Create(manager,
								"Labor",
								sku,
								sku,
								companyCode,
								employeeId,
								false,
								0,
								logger,
								exCoreInfo.LoggingLevel);
							p.ProductStatusId = status.Id;
							p.IsArPayment = false;
							p.IsLabor = true;
							p.IsNonInventory = true;
							// Unlike the AR payment and gift card products, labor is taxable.
							// IsArPayment is cleared on both paths, so a product under this SKU
							// cannot remain an AR payment product.
							p.IsTaxable = true;
							p.Inactive = true;

							listSaveEntities.Add(p);
						}
						else
						{
							p = list.FirstOrDefault();
							p.IsArPayment = false;
							p.IsLabor = true;
							p.IsNonInventory = true;
							p.IsTaxable = true;
							p.Inactive = true;

							listSaveEntities.Add(p);
						}
						p.UserVisible = false;
					}

					//get Barcode for Labor Product
					using (var barcodeService = new EntityServices.Services.BarcodeService())
					{
						//search for Barcode
						var query = new RdbQuery(typeof(ProductBarcode));
						query.AddClause(ProductBarcodeDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, p.Id);
						query.AddClause(ProductBarcodeDataRow.BarcodeEntityColumn, EntityQueryOp.EQ, sku);

						var list = barcodeService.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel);
						if (list is null || list.Count == 0)
						{
							//create Barcode
							b = ProductBarcode.Create(manager,
								companyCode,
								p.Id,
								sku,
								logger,
								exCoreInfo.LoggingLevel);
							listSaveEntities.Add(b);
						}
					}

					// The product and any new barcode are persisted together. When no
					// ProductStatus row exists for the company, nothing reaches this point and
					// nothing is saved.
					SaveResult sr = manager.SaveChanges(listSaveEntities);
				}
			}
			catch (Exception x)
			{
				logger.LogException(x, exCoreInfo, false);
			}
			return result;
		}

		/// <summary>
		/// Confirm Flash Product, if Flash Product does not exist, one will be created
		/// </summary>
		public static string ConfirmDefaultFlashItemProduct(
			PersistenceManager manager,
			long companyCode,
			long employeeId,
			QueryStrategy strategy,
			ILoggingService logger,
			ExCoreInfo exCoreInfo)
		{
			string result = string.Empty;
			try
			{
				// The status and department are passed on exactly as returned, with no null check
				// in this method.
				var productStatus = EntityTools.GetDefaultProductStatus(manager, companyCode, strategy);
				var department = EntityTools.GetDefaultDepartment(manager, companyCode, strategy);

				// The returned product is not used, so this method returns the empty string in
				// every case.
				var flashItemProduct = EntityTools.GetOrCreateFlashProduct(
					manager,
					strategy,
					companyCode,
					employeeId,
					productStatus,
					department,
					logger,
					exCoreInfo);
			}
			catch (Exception x)
			{
				logger.LogException(x, exCoreInfo, false);
			}
			return result;
		}

		public static Department ConfirmDefaultDepartment(
			PersistenceManager manager,
			long companyCode,
			QueryStrategy strategy,
			ILoggingService logger,
			ExCoreInfo exCoreInfo)
		{
			Department d = null;
			string sku = "DEFAULT";
			try
			{
				var listSaveEntities = new EntityList<Entity>();

				//confirm DEFAULT Department exists, if not create one
				using (var deptService = new EntityServices.Services.DepartmentService())
				{
					var query = new RdbQuery(typeof(Department));
					query.AddClause(DepartmentDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
					// The DEFAULT name is matched against the Description column within the
					// company.
					query.AddClause(DepartmentDataRow.DescriptionEntityColumn, EntityQueryOp.EQ, sku);
					var list = deptService.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel);
					if (list is not null && list.Count > 0)
					{
						d = list.FirstOrDefault();
					}
				}
				if (d is null || d.IsNullEntity)
				{
					// Created and saved on its own. If the save throws, the catch logs it and the
					// unsaved department is still returned. If Create itself throws, null is
					// returned.
					d = Department.Create(manager, sku, companyCode);

					var sr = manager.SaveChanges(new EntityList<Entity>() { d });
				}
			}
			catch (Exception x)
			{
				logger.LogException(x, exCoreInfo, false);
			}
			return d;
		}

		/// <summary>
		/// Confirm the Default Product Status for this company
		/// </summary>
		public static ProductStatus ConfrimDefaultProductStatus(
			PersistenceManager persistenceManager,
			long companyCode,
			long employeeId,
			QueryStrategy queryStrategy,
			EntityServices.Services.LoggingService logger,
			ExCoreInfo exCoreInfo)
		{
			// There is no try/catch here, so lookup or save exceptions reach the caller.
			var productStatus = EntityTools.GetProductStatusByName(
				persistenceManager,
				companyCode,
				queryStrategy,
				"CORE",
				logger,
				exCoreInfo);

			if (productStatus is null || productStatus.IsNullEntity)
			{
				// Creation logs through the shared LoggingService.Instance rather than through the
				// logger argument.
				productStatus = ProductStatus.Create(
					persistenceManager,
					companyCode,
					"CORE",
					"Core Product",
					true,
					true,
					true,
					true,
					true,
					true,
					EntityServices.Services.LoggingService.Instance,
					exCoreInfo);

				persistenceManager.SaveChanges(new EntityList<Entity>() { productStatus });
			}

			return productStatus;
		}

		public static TextMagicConfig ConfirmDefaultTextMagicConfig(
			PersistenceManager manager,
			long companyCode,
			QueryStrategy strategy,
			ILoggingService logger,
			ExCoreInfo exCoreInfo)
		{
			TextMagicConfig tmc = null;
			try
			{
				//search for TextMagic configuration Setting
				using (var service = new EntityServices.Services.TextMagicConfigService())
				{
					var dto = new EntityServices.DTO.TextMagicConfigSearchDTO(
						companyCode);

					// The search is by company only and the first match is reused. A null list is
					// handled as if nothing was found.
					var list = service.SearchBy(manager, dto, logger, strategy, exCoreInfo.LoggingLevel);
					tmc = list is not null ? list.FirstOrDefault() : null;
					if (tmc is null || tmc.IsNullEntity)
					{
						tmc = TextMagicConfig.Create(
							manager, companyCode, logger, exCoreInfo.LoggingLevel);
						// The base path is the only field set beyond what Create supplies before
						// the first save.
						tmc.TextMagicBasePath = "https://rest.textmagic.com";

						//save new settings
						var sr = manager.SaveChanges(new EntityList<Entity>() { tmc });
					}
				}
			}
			catch (Exception x)
			{
				logger.LogException(x, exCoreInfo, false);
			}
			return tmc;
		}

		/// <summary>
		/// Confirm the Default SMS Configuration for this company
		/// </summary>
		public static SmsConfig ConfirmDefaultSmsConfig(
			PersistenceManager manager,
			long companyCode,
			QueryStrategy strategy,
			ILoggingService logger,
			ExCoreInfo exCoreInfo)
		{
			SmsConfig s = null;
			try
			{
				//search for SmsConfig
				using (var service = new EntityServices.Services.SmsConfigService())
				{
					var dto = new EntityServices.DTO.SmsConfigSearchDTO(
						companyCode);

					var list = service.SearchBy(manager, dto, logger, strategy, exCoreInfo.LoggingLevel);
					// The first configuration for the company is reused. A null list counts as no
					// match.
					s = list is not null ? list.FirstOrDefault() : null;
					if (s is null || s.IsNullEntity)
					{
						s = SmsConfig.Create(manager, companyCode, logger, exCoreInfo.LoggingLevel);
						s.ProviderId = 0; //If 0 then Twilio
						// Credentials and the sender number start as empty strings. The saved row
						// therefore exists but holds no usable credentials until they are filled
						// in.
						s.AccountSID = string.Empty;
						s.AuthToken = string.Empty;
						s.FromPhoneNumber = string.Empty;

						//save new settings
						var sr = manager.SaveChanges(new EntityList<Entity>() { s });
					}
				}
			}
			catch (Exception x)
			{
				logger.LogException(x, exCoreInfo, false);
			}
			return s;
		}

		public static Shift4Setting ConfirmDefaultShift4Setting(
			PersistenceManager manager,
			long companyCode,
			long employeeId,
			QueryStrategy strategy,
			ILoggingService logger,
			ExCoreInfo exCoreInfo)
		{
			Shift4Setting s = null;
			try
			{
				var listSaveEntities = new EntityList<Entity>();
				//search for Shift4Settings
				using (var service = new EntityServices.Services.Shift4SettingService())
				{
					var dto = new EntityServices.DTO.Shift4SettingSearchDTO(companyCode);
					var list = service.SearchBy(manager, dto, logger, strategy, exCoreInfo.LoggingLevel);
					if (list is not null && list.Count > 0)
					{
						s = list.FirstOrDefault();
					}
				}
				// Create supplies every value, and the record is saved at once. If that save
				// throws, the unsaved entity is still returned.
				if (s is null || s.IsNullEntity)
				{
					s = Shift4Setting.Create(manager, companyCode, logger, exCoreInfo.LoggingLevel);

					//save new settings
					var sr = manager.SaveChanges(new EntityList<Entity>() { s });
				}
			}
			catch (Exception x)
			{
				logger.LogException(x, exCoreInfo, false);
			}

			return s;
		}

		public static EntityList<Entity> BuildDefectiveItemsForDefectiveQuantities(PersistenceManager manager, long invGroupId, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			var items = new EntityList<Entity>();
			try
			{
				var invStoreQtys = new EntityList<InvStoreQty>();
				using (var service = new EntityServices.Services.InvStoreQtyService())
				{
					// Reads from the data source first when the "default" key is available, and
					// otherwise uses the normal strategy.
					QueryStrategy strategy = manager.CheckDataSourceKey("default") == DataSourceKeyStatus.Available ? QueryStrategy.DataSourceThenCache : QueryStrategy.Normal;
					var dto = new EntityServices.DTO.InvStoreQtySearchDTO(exCoreInfo.CompanyCode, 0, invGroupId);
					invStoreQtys.AddRange(service.SearchBy(manager, dto, logger, strategy, exCoreInfo.LoggingLevel));
				}

				if (invStoreQtys.Count() > 0)
				{
					// Only inventory rows with a positive DeffectiveQuantity are considered.
					var dsqs = invStoreQtys.Where(i => i.DeffectiveQuantity > 0);
					if (dsqs.Count() > 0)
					{
						// Existing unprocessed defective items are subtracted, so calling this
						// again does not create duplicates for quantities that already have
						// records.
						var defectives = GetDefectiveItems(manager, logger, exCoreInfo);
						var itemGroup = dsqs.GroupBy(i => i.ProductId).ToDictionary(i => i.Key, i => i.ToList());
						foreach (var dsq in itemGroup.ToList())
						{
							int total = dsq.Value.Sum(i => i.DeffectiveQuantity);
							// Example: product 42 has store rows with defective quantities 3 and
							// 2, a total of 5. With 2 unprocessed defective items already existing
							// for product 42, the loop creates 3 new ones. If the existing items
							// outnumber the total, the difference is negative and nothing is
							// created.
							int exists = total - defectives.Count(i => i.ProductId.Equals(dsq.Key));
							for (int i = 0; i < exists; i++)
							{
								// New items are only created in the manager and returned. Nothing
								// is saved here, so saving them is left to the caller.
								DefectiveItem? defectiveItem = DefectiveItem.Create(manager, exCoreInfo.EmployeeId, invGroupId, dsq.Key, "Auto-generated", logger, exCoreInfo);
								if (defectiveItem is not null && !defectiveItem.IsNullEntity)
								{
									items.Add(defectiveItem);
								}
							}
						}
					}
				}
			}
			catch (Exception x)
			{
				// On an exception, the items created before it are still returned.
				logger.LogException(x, exCoreInfo, false);
			}
			return items;
		}
		/// <summary>
		/// Reads every DefectiveItem whose Processed flag is false, with the related Product rows
		/// fetched in the same query through the span. An exception yields an empty list.
		/// </summary>
		private static EntityList<DefectiveItem> GetDefectiveItems(PersistenceManager manager, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			var entities = new EntityList<DefectiveItem>();
			try
			{
				using (var viewInvStoreQtyProductDetailsService = new EntityServices.Services.viewInvStoreQtyProductDetailsService())
				{
					QueryStrategy strategy = manager.CheckDataSourceKey("default") == DataSourceKeyStatus.Available ? QueryStrategy.DataSourceThenCache : QueryStrategy.Normal;
					var query = new RdbQuery(typeof(DefectiveItem));
					query.AddClause(DefectiveItemDataRow.ProcessedEntityColumn, EntityQueryOp.EQ, false);
					query.AddSpan(RT2_5.Models.EntityRelations.Product_DefectiveItem);
					entities = PmUtilities.GetEntities<DefectiveItem>(manager, query, strategy);
				}
			}
			catch (Exception x)
			{
				logger.LogException(x, exCoreInfo, false);
			}
			return entities;
		}

		/// <summary>
		/// Validates restart versions of ClickOnce (Technician). This method does NOT delete versions!
		/// </summary>
		public static void CheckOldClickonceVersions(ILoggingService logger, ExCoreInfo exCoreInfo, string prefix = "")
		{
			try
			{
				// Number of newest folders per application that the report does not mark for
				// deletion.
				int howMany = 5;
				string baseDir = AppDomain.CurrentDomain.BaseDirectory;

				var sb = "ClickOnce Directories Found:" + Environment.NewLine + "BaseDirectory: " + baseDir;

				//	Go back one directory
				int pos = baseDir.LastIndexOf(@"\");
				// BaseDirectory normally ends with a separator, so the first cut only drops that
				// trailing backslash and the second drops the application's own folder. For
				// example, C:\apps\x\app_1\ becomes C:\apps\x.
				baseDir = baseDir.Substring(0, pos);
				//	Go back one more directory
				pos = baseDir.LastIndexOf(@"\");
				baseDir = baseDir.Substring(0, pos);

				//	Get Directory info
				var parentDir = new DirectoryInfo(baseDir);
				var subDirInfo = parentDir.EnumerateDirectories().OrderByDescending(d => d.CreationTime).ToList();

				//Filter
				var subDirInfoFiltered = subDirInfo.ToList();
				if (!string.IsNullOrWhiteSpace(prefix))
				{
					subDirInfoFiltered = subDirInfo.Where(w => w.Name.StartsWith(prefix)).ToList();
				}

				var appIDAlts = new List<string>();
				// Walks every folder of the parent directory, newest by creation time first.
				foreach (var subDir in subDirInfo)
				{
					string? appID;
					int howMany_ = howMany;
					sb = sb + Environment.NewLine + Environment.NewLine + "Checking subDirInfo: " + subDir.Name;
					// Folders whose names contain no underscore are skipped.
					int appVersionPos = subDir.Name.IndexOf("_");
					if (appVersionPos < 0)
					{
						continue;
					}

					// appID is the 21 characters after the first underscore, and appID_alt is
					// everything up to and including them. A shorter name makes Substring throw,
					// which ends the whole scan through the outer catch.
					appID = subDir.Name.Substring(appVersionPos + 1, 21);
					string appID_alt = subDir.Name.Substring(0, appVersionPos + 22);

					sb = sb + Environment.NewLine + "appID: " + appID + ", appID_alt: " + appID_alt;
					// A group already seen is skipped, so each application group is reported only
					// once.
					if (!appIDAlts.Contains(appID_alt))
					{
						appIDAlts.Add(appID_alt); // Add new folder
					}
					else
					{
						continue; // Folder exists
					}

					// Sibling folders whose names contain appID_alt, ordered newest first.
					var folders = subDir.Parent.EnumerateDirectories().Where(d => d.Name.Contains(appID_alt)).OrderByDescending(d => d.CreationTime).ToList();
					bool newest = true;
					foreach (var d in folders)
					{
						if (newest)
						{
							newest = false;
							sb += string.Format("{0}{1} Is Newest, LastWriteTime: {2}", Environment.NewLine, d.Name, d.LastWriteTime);
						}
						else
						{
							// ToDelete becomes true from the sixth folder on, because the counter
							// starts at 5 and is decremented for every folder, including the
							// newest. The flag is only written to the report. Nothing is deleted.
							sb += string.Format("{0}{1}, LastWriteTime: {2}, ToDelete: {3}", Environment.NewLine, d.Name, d.LastWriteTime, howMany_ <= 0);
						}
						if (howMany_ > 0)
						{
							howMany_--;
						}
					}
				}
				// The whole report is written as a single trace entry.
				logger.LogTrace(sb, exCoreInfo.LoggingLevel);
			}
			catch (Exception x)
			{
				logger.LogException(x, exCoreInfo, false);
			}
		}

		/// <summary>
		/// Confirms that upgrades to RT2_5 do not overload the system with accumulating
		/// upgrade directories. We do not want the pcs to have 100s of upgrades from previous
		/// installs sitting around. Keeps the newest five versions and deletes the older ones.
		/// </summary>
		public static void CheckOldClickonceVersions2(ILoggingService logger, ExCoreInfo exCoreInfo, string prefix = "")
		{
			string diag = "Checking Clickonce Folders";

			try
			{
				int howMany = 5;
				string baseDir = AppDomain.CurrentDomain.BaseDirectory;

				diag = diag + Environment.NewLine + "ClickOnce Directories Found:" + Environment.NewLine + "BaseDirectory: " + baseDir;

				//Get base folder i.e. "2025.3.1.9_Hwdnqk0JN0Weu7tDxfF+Bw==_d3e2677221ba4a02adf26a200f2b3afd_1.0.0.3"
				string[] directories = baseDir.Split(@"\".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				if (directories is not null && directories.Length > 0)
				{
					string? baseFolder = directories.LastOrDefault();
					diag = diag + Environment.NewLine + "Base Folder: " + baseFolder ?? "";
					if (!string.IsNullOrWhiteSpace(baseFolder))
					{
						//Split folder name by "_", i.e. "2025.3.1.9_Hwdnqk0JN0Weu7tDxfF+Bw==_d3e2677221ba4a02adf26a200f2b3afd_1.0.0.3" into
						// "2025.3.1.9", "Hwdnqk0JN0Weu7tDxfF+Bw==", "d3e2677221ba4a02adf26a200f2b3afd", "1.0.0.3" then
						// Filter by "2025.3.1.9_Hwdnqk0JN0Weu7tDxfF+Bw==_d3e2677221ba4a02adf26a200f2b3afd"
						var parts = baseFolder.Split('_');
						// At least four underscore-separated parts are required. The filter joins
						// the first three, so folders that differ only in the fourth and later
						// parts count as the same application.
						if (parts is not null && parts.Length > 3)
						{
							var filter = parts[0] + "_" + parts[1] + "_" + parts[2];
							// Removing the folder name and its following backslash from the path
							// leaves the parent directory. This relies on BaseDirectory containing
							// that name followed by a backslash.
							var parentDir = new DirectoryInfo(baseDir.Replace(baseFolder + @"\", ""));
							var subDirInfo = parentDir.EnumerateDirectories().OrderByDescending(d => d.CreationTime).ToList();
							diag += string.Format("{0}Found {1} Clickonce Directories", Environment.NewLine, subDirInfo?.Count ?? 0);

							//Filter directories
							var filteredDirectories = subDirInfo.Where(w => w.Name.Contains(filter)).ToList();
							diag = diag + Environment.NewLine + "Filtering directorys using '" + filter + "'";
							diag += string.Format("{0}Found {1} matching folders in Clickonce", Environment.NewLine, filteredDirectories?.Count ?? 0);

							var appIDAlts = new List<string>();
							bool newest = true;
							int howMany_ = howMany;
							foreach (var subDir in filteredDirectories)
							{
								// The first folder and the folder the application is running from
								// both take the else branch. The running folder is therefore never
								// deleted, even when it is not the newest.
								if (!(newest || subDir.Name.Equals(baseFolder)))
								{
									diag += string.Format("{0}{1}, LastWriteTime: {2}, ToDelete: {3}", Environment.NewLine, subDir.Name, subDir.LastWriteTime, howMany_ <= 0);
									if (howMany_ <= 0)
									{
										//Delete old Clickonce Folders
										try
										{
											// Attributes are reset first so the recursive Delete
											// does not fail on read-only files. Only
											// UnauthorizedAccessException is caught here, so any
											// other error leaves the loop and is handled by the
											// outer catch.
											SetAttributesToNormal(subDir);
											subDir.Delete(true);
											diag = diag + Environment.NewLine + "----SubDirectory Deleted";
										}
										catch (UnauthorizedAccessException ex)
										{
											diag = diag + Environment.NewLine + "----Delete Failed. Message: " + ex.Message;
										}
									}
								}
								else
								{
									newest = false;
									diag += string.Format("{0}{1}, LastWriteTime: {2}, Is Newest", Environment.NewLine, subDir.Name, subDir.LastWriteTime);
								}
								// Example with eight matching folders: the first five bring the
								// counter from 5 to 0, and the sixth to eighth are deleted, unless
								// one of them is the running folder.
								if (howMany_ > 0)
								{
									howMany_--;
								}
							}
						}
						else
						{
							diag += string.Format("{0}Base Folder Name could not be split properly. Only found {1}.", Environment.NewLine, parts?.Length ?? 0);
						}
					}
					else
					{
						diag = diag + Environment.NewLine + "Folder Name is blank. Cannot process further.";
					}
				}
			}
			catch (Exception x)
			{
				diag = diag + Environment.NewLine + "Exception: " + x.Message;
				logger.LogException(x, exCoreInfo, false);
			}
			// Written after the catch, so the diagnostic text is logged on every path, including
			// any exception message.
			logger.LogTrace(diag, exCoreInfo.LoggingLevel);
		}

		/// <summary>
		/// Local method requried, Directory.Delete(true) is not able to function because of 'File not found' exceptions.
		/// Even though they are there. So doing this recursively was the only work around as noted here:
		/// https://stackoverflow.com/questions/1247663/how-to-delete-a-folder-with-files-and-sub-folders-in-c-sharp
		/// </summary>
		/// <param name="dir"></param>
		private static void SetAttributesToNormal(DirectoryInfo dir)
		{
			// Recurses depth-first into every subfolder. Only files have their attributes reset to
			// Normal, and directories keep theirs.
			foreach (var subDir in dir.GetDirectories())
				SetAttributesToNormal(subDir);
			foreach (var file in dir.GetFiles())
			{
				file.Attributes = System.IO.FileAttributes.Normal;
			}
		}

		/// <summary>
		/// Get the folder size to see if the folder is impeding the system from managing
		/// to empty.
		/// </summary>
		public static long DirSize(DirectoryInfo d)
		{
			// Recursively sums file lengths in bytes across all subfolders. For example, a folder
			// holding a 100-byte file and a subfolder with a 50-byte file gives 150. Access errors
			// are not caught and reach the caller.
			long Size = 0;
			// Add file sizes.
			FileInfo[] fis = d.GetFiles();
			foreach (FileInfo fi in fis)
			{
				Size += fi.Length;
			}
			// Add subdirectory sizes.
			DirectoryInfo[] dis = d.GetDirectories();
			foreach (DirectoryInfo di in dis)
			{
				Size += DirSize(di);
			}
			return Size;
		}

		#endregion
	}
}
