/*
 * Collects the user-facing text for message boxes, prompts and status notices as string constants,
 * grouped under comment headings for the screen or area they belong to. Most are short statements
 * ending in "!" or ".", and the confirm prompts are phrased as yes/no questions. A few span two
 * lines through an embedded carriage-return and line-feed pair, and a few keep a trailing space;
 * both are part of the value. Values are copied into calling assemblies at compile time, so
 * editing a message means rebuilding those assemblies.
 */
using System;
using System.Linq;

namespace EntityServices.Constants
{
    /// <summary>
    /// Carries no state; every member is a public const string. The heading comments only group
    /// them for reading, since all names sit directly on this one class.
    /// </summary>
    public class MessageBoxConstants
    {
        // Account Tab
        public const string NoChangesDetected_Saved = "No changes detected or saved.";

        // General
        public const string Exception = "Exception";
        /// <summary>
        /// Generic text with no permission named in it, so the message alone does not tell the user
        /// which right was missing.
        /// </summary>
        public const string InsufficientPermissions = "Insufficient Permissions.";
        /// <summary>
        /// Success and failure texts for the same notification step; the failure text says only
        /// that there was an issue, with no detail.
        /// </summary>
        public const string NotificationSent = "Notification Sent!";
        public const string NotificationIssueCreating = "Issue Creating Notification!";
        /// <summary>
        /// ChangesSaved and SaveSuccess differ in wording and punctuation ("Changes Saved" against
        /// "Saved Changes!"), so they are not interchangeable wherever exact text is compared.
        /// </summary>
        public const string ChangesSaved = "Changes Saved";
        public const string SaveSuccess = "Saved Changes!";
        /// <summary>
        /// One text covers two outcomes, a failed save and a save with nothing changed, so the user
        /// cannot tell from it which happened.
        /// </summary>
        public const string SaveFailedOrNoChanges = "Save failed or there was no change to save";
        public const string NameRequired = "Name is Required!";
        public const string AbbreviationRequired = "Abbreviation is required";
        public const string AbbreviatedNameRequired = "AbbreviatedName is Required";
        public const string ProductsNotSaved = "No products saved.";
        public const string ProductIssueRetrieving = "Issue retrieving Product from server";    // InventoryItemDomainService
        /// <summary>
        /// The Sku and SkuExt texts differ only in that one word, and both end in an exclamation
        /// mark.
        /// </summary>
        public const string ManualSkuNotValidated = "Manually Entered Sku has not been validated!";
        public const string ManualSkuExtNotValidated = "Manually Entered SkuExt has not been validated!";
        /// <summary>
        /// The decrypt and encrypt texts mirror each other word for word; each reports a missing
        /// input rather than a failed operation.
        /// </summary>
        public const string ValueToDecryptRequired = "A Value to Decrypt is required";
        public const string ValueToEncryptRequired = "A Value to Encrypt is required";
        /// <summary>
        /// Reports that a second copy of the program was started while one is already running.
        /// </summary>
        public const string AnotherInstanceRunning = "Another instance is already running!";
        public const string CreationFailed = "Creation Failed!";
        public const string KeyRequired = "A Key is required";
        public const string DescriptionRequired = "Description is Required";
        public const string DefinitionRequired = "Definition is Required";
        public const string EnumValueRequired = "EnumValue is Required";
        public const string ControlNameRequired = "Control Name is Required";
        public const string PageNameRequired = "Page Name is required";
        public const string SpeedMenuNameRequired = "Speed Menu Name Required";

        /// <summary>
        /// Ends without punctuation, unlike most texts in this group.
        /// </summary>
        public const string LoginFailed = "Login Failed";
        public const string PasswordRequired = "Password is required";

        // AddItems
        public const string WaitUntilProductsLoaded = "Please wait until Products are fully loaded.";
        /// <summary>
        /// Reports a load already under way; it is the counterpart to WaitUntilProductsLoaded,
        /// which asks the user to wait for a load to finish.
        /// </summary>
        public const string ProductsBeingFetchedAlready = "Products being fetched already.";
        public const string ImportFileNotSelected = "Import file has not been selected yet";
        public const string NoEntitiesCreated = "No Entities Created";
        public const string SavedImportSuccess = "Saved Import Successfully!";
        public const string ProductsCreateSuccess = "Products Created successfully!";
        public const string ErrorCreatingInvStoreQty = "Error creating Store Quantites!";
        /// <summary>
        /// Singular and plural forms of the same result: one product takes ImageAddedToProduct, two
        /// or more take ImageAddedToProducts.
        /// </summary>
        public const string ImageAddedToProduct = "Image added to the requested product successfully!";
        public const string ImageAddedToProducts = "Image added to the requested products successfully!";
        public const string VendorNotSelected = "No Vendor Selected!";
        public const string InitialPriceRequired = "An Initial Price is required!";
        public const string FileDoesNotExist = "File Does Not Exist";
        public const string NoPackagePriceSet = "No Package Price was set!";
        public const string NoLocationSelected = "No Location selected";
        /// <summary>
        /// The color and size duplicate texts differ in punctuation; only the size text ends in an
        /// exclamation mark.
        /// </summary>
        public const string ColorAlreadyInList = "Color is already in the list";
        public const string SizeAlreadyInList = "Size is already in the list!";
        public const string CouldNotGetVendorInfo = "Could Not Get Vendor Information!";
        public const string AllImagesRemovedFromSelected = "All Images have been Removed from selected.";
        public const string POPossibleIssueCreating = "Possible Issue Creating Purchase Orders";
        public const string ProductsIssueCreating = "Issues Creating Products";
        public const string POsCreated = "Purchase Orders Created";
        public const string Octopus_ProductsCreated = "Octopus Products and Variants Created";
        public const string Octoput_ProductsNotCreated = "Octopus Products were not created";       
        public const string NoItemsSelected = "No items selected!";
        public const string NoItemsToAdd = "No Items To Add";
        /// <summary>
        /// The text announces an exit when more than one license file is found, but the string
        /// itself does nothing, so ending the program is left to whoever shows it.
        /// </summary>
        public const string MultipleLicenseFilesFound_Exit = "More than one license file in directory! Exiting";
        public const string ProductVendorMissingRetry = "Product Vendor was not supplied or there was an error and it is no longer populated. Please close and attemp process again.";
        public const string ProductVendorSaved = "Product Vendor has been Saved!";
        /// <summary>
        /// The amount is written as "$0.00" with a dollar sign, so this text does not follow the
        /// current culture's currency format.
        /// </summary>
        public const string CostCannotBeZero = "Cost cannot be $0.00";
        public const string BarcodeRequired = "Barcode is required to save";
        public const string IssueCreatingDocument = "Issue Creating Document!";
        public const string ProductsNotSelected = "No Products have been selected!";
        public const string SizeAlreadyExistsOnTemplate = "Size Already Exists on Template!";
        public const string DepartmentRequired = "A Department is required!";
        public const string CategoryRequired = "A Category is required!";
        public const string ProductDescriptionRequired = "A Product Description is required!";
        public const string IssueCreatingProductStatus = "Issue Creating Product Status";

        // Backup
        public const string ProductNotSelected = "No Product has been selected!";

        // BarcodeCreation
        public const string BarcodeAlreadyExists = "Barcode already exists";
        public const string BarcodeCreationCompleted = "Barcode creation completed";
        /// <summary>
        /// The reserved prefix "P-" appears only as literal text here; this class holds no check
        /// that enforces it.
        /// </summary>
        public const string BarcodePrefixReservedP = "Barcodes with a Prefix of 'P-' are system reserved. Please choose another barcode.";

        // Color
        public const string ColorAlreadyExists = "Color already exists!";
        /// <summary>
        /// This text and SizesAreMissing both require at least one entry, so a template with zero
        /// colors, or zero sizes, is the case they report.
        /// </summary>
        public const string ColorsAreMissing = "Colors are missing! At least 1 is required to create a template";
        public const string ColorTemplateSaved = "Saved Color Template!";
        public const string ColorShortNameAlreadyExists = "Color ShortName already exists!";

        // CompanySettings
        public const string CompanyNameCannotBeBlank = "Company Name cannot be blank";
        public const string CompanySavedSuccess = "Company Saved Successfully!";
        public const string LogoUpdated = "Logo updated";

        // Query Results
        public const string ProductsSavedSuccess = "Products Saved Successfully!";
        /// <summary>
        /// The two receiving limits cover a quantity below zero and a quantity above what was
        /// ordered; receiving 12 against 10 ordered fits the second text.
        /// </summary>
        public const string CannotReceiveNegativeValue = "Cannot receive a negative value!";
        public const string CannotReceiveMoreThanOrdered = "Cannot receive more than ordered!";
        /// <summary>
        /// States both the cause, no quantities added, and the result, no receiving document
        /// created.
        /// </summary>
        public const string NoQuantitiesAdded_ReceiveDoc = "No Quantities have been added! Receiving Doc has not been created";
        public const string ReceivedDefectiveProductsSuccess = "Recieved Defective Products Successfully!";
        public const string POCannotModifyAlreadyCreated = "Cannot modify PO. A Receiving Doc has already been created.";
        /// <summary>
        /// The two-hour figure is literal text, not computed, and the value ends with a trailing
        /// space that is part of the string.
        /// </summary>
        public const string POLockExpired = "Purchase Order was in use but has not been accessed in over 2 Hours. Switching Lock Ownership to you. ";
        public const string EmployeeIssueSaving = "Issue saving Employee!";

        // EmailWizard
        public const string InvalidInput_PopulateAllFields = "Invalid Input, All fields must be populated";
        /// <summary>
        /// Says the email cannot be sent because the configuration is invalid, without naming the
        /// bad setting.
        /// </summary>
        public const string InvalidEmailConfig = "Invalid Email Configuration. Cannot send email.";
        /// <summary>
        /// Points the user to the log file for the cause of a CSV failure.
        /// </summary>
        public const string IssueCreatingCSV = "Issue Creating CSV check log file";

        // GlobalFields
        public const string IssueSaving = "Issue Saving!";

        // Inventory And Services
        public const string IssueUpdatingQuantities = "Issue Updating Quantities!";
        public const string CouldNotFindInvStoreQty = "Could Not locate Store Quantity Record";

        // InventorySettings
        public const string InvalidInvGroup = "Invalid InvGroup!";
        public const string InvGroupsNotSelected = "No Stores were selected!";
        public const string InvGroupNameCannotBeEmpty = "InvGroup Name cannot be empty";

        // InvoicePayment
        public const string EnteredAmountNotValid = "Entered amount is not a valid amount.";
        /// <summary>
        /// The five "No New ... to save." texts differ only in the record kind, and the four sync
        /// texts below report completion per kind; all of them end in a period.
        /// </summary>
        public const string AccountSaved = "Account Saved";
        public const string NoNewAccountsToSave = "No New Accounts to save.";
        public const string NoNewClassesToSave = "No New Classes to save.";
        public const string NoNewCustomersToSave = "No New Customers to save.";
        public const string NoNewItemsToSave = "No New Items to save.";
        public const string NoNewVendorsToSave = "No New Vendors to save.";
        public const string ArSyncComplete = "AR Sync Complete.";
        public const string BillSyncComplete = "Bill Sync Complete.";
        public const string InvoiceSyncComplete = "Invoice Sync Complete.";
        public const string PaymentSyncComplete = "Payment Sync Complete.";

        // Layouts
        public const string SaveResultNull = "Save Result returned null";
        /// <summary>
        /// Tells the user to click 'New Layout' by its quoted label, so the text must be kept in
        /// step if that label changes.
        /// </summary>
        public const string LayoutCannotSaveOverDefault = "Cannot save over Default, Please click 'New Layout', enter a new name then save";
        public const string LayoutSaved = "Layout Saved!";
        public const string LayoutIssueSaving = "Issue Saving Layout";
        public const string LayoutDeleted = "Layout Deleted";
        public const string LayoutIssueRemoving = "Issue Removing Layout!";
        public const string LayoutCannotRemoveDefault = "Cannot Remove a Default Layout!";

        // Product
        public const string ProductsNotReturnedQuery = "No products returned from query!";
        public const string ProductSelectPlease = "Select a product first please.";
        public const string NoRecordsToUpdate = "No Records to update!";
        /// <summary>
        /// Reports an attempt to return a product marked non-returnable.
        /// </summary>
        public const string CannotReturnNonReturnableProduct = "Cannot Return A NonReturnable Product!";

        // ProductType
        public const string ProductTypeAlreadyExists = "Product Type already exists!";
        /// <summary>
        /// The value ends with a trailing space after "Required", which is part of the string and
        /// shows up in any exact comparison or concatenation.
        /// </summary>
        public const string ProductTypeRequired = "Product Type is Required ";
        public const string ProductTypeSaved = "Product Type Saved!";

        // ProductVendor
        public const string ProductIssueRemovingBrand = "Issue removing Brand from products, exiting remove attempt.";

        // Promotions
        public const string ProductsNotAddedToPromo = "No Products were added to the promotion!";
        public const string PromotionNameRequired = "Promotion must have a Name";
        /// <summary>
        /// Both texts ask for a positive value, which by its wording rules out zero as well as
        /// negatives; 0 and -5 would both fit the message.
        /// </summary>
        public const string PositiveDollarValueRequired = "A Positive Dollar Value is Required";
        public const string PositivePercentValueRequired = "A Positive Percent Value is Required";

        // PurchaseOrder
        public const string RetailOrbit_ClassMappingMissing = "Could not locate Retail Orbit Class Mapping";
        public const string NoResultsReturnedQuery = "No results returned from query";
        public const string PONoItemsAdded = "No Items have been added to the Purchase Order";
        public const string PONotSelected_AbortPrint = "No Purchase Order has been seleted! Aborting print job.";
        /// <summary>
        /// Spans two lines through an embedded carriage-return and line-feed pair. The seven-day
        /// default is stated in the text only, meaning an order date of today plus 7 days.
        /// </summary>
        public const string PlannedOrderDateWarning = "Planned orders must have an OrderDate that is greater than today's date. Otherwise mark it as Open.\r\nDefaulting to 7 days in the future.";
        public const string OrderStatusNotSet = "Order Status not set!";
        public const string OrderTypesNotLoaded = "Order Types were not populated correctly";
        public const string OrderAlreadyAssignedToStore = "Order already assigned to a store.";
        public const string PleaseSaveBeforeShipment = "Please Save Changes Before Shipment.";

        // RetailOrbitSettings
        public const string RetailOrbit_ClassNameCodeRequired = "Class Name and Class Code are required to create a Retail Orbit Class";
        public const string RetailOrbit_NoClassSelected = "No Retail Orbit Class Selected!";
        public const string RetailOrbit_NoSettingsExist = "No Settings Exist! Please Configure settings first.";

        // Shot
        public const string NoServerResponse = "No Server Response";

        // SizeColorEditor
        public const string Size1AlreadyExists = "Size1 Already Exists";
        public const string SizesAreMissing = "Sizes are missing! At least 1 is required to create a template";
        public const string SizeTemplateSaved = "Saved Size Template!";


        // Stores
        public const string ExportCompleted = "Export Completed Successfully";
        public const string RememberSelectItemsToModify = "Don't forget to select the items to modify!";
        public const string IssueExporting = "Issue Exporting!";
        public const string NoExportOptionsSelected = "No Export Options selected";
        public const string SelectStores_ModifyStorePrice = "Please Select the stores to modify the store price for.";

        // TaxRates
        public const string ProviderNotSelected = "Provider is not selected";
        public const string CategoryAlreadyExists_Selecting = "Category already exists. Selecting";
        public const string TaxRateIssueRemoving = "Issue Removing Tax Rate!";
        public const string TaxRateNotSelected = "No Tax Rate selected";
        /// <summary>
        /// Asks for one or more departments, so the case it reports is none selected.
        /// </summary>
        public const string DepartmentMustBeSelected_1 = "At least one department must be selected";

        // Template
        public const string IssueSaveRemoveTemplate = "Issue saving removal of the template!";

        // Vendor
        public const string VendorIssueCreating = "Issue Creating Vendor";

        // CoreMessage
        public const string SelectAtLeastOneVendorToContinue = "Please Select at least one Vendor to continue";
        public const string InitialPasswordRequired = "An Initial Password is Required";
        public const string ConfirmPasswordRequired = "Confirm Password is required";
        public const string LastNameRequired = "Last Name is required";
        public const string FirstNameRequired = "First Name is required";
        public const string EmailRequired = "Email is required";
        public const string Address1Required = "Address1 is Required";
        public const string CityRequired = "City is Required";
        public const string AddressRemoved = "Address Removed!";
        public const string NoAddressSelected = "No Address Selected!";
        /// <summary>
        /// Pairs with PlannedOrderDateWarning: both tie the PLANNED state to an order date later
        /// than today.
        /// </summary>
        public const string FutureOrderDateRequired_PO = "An Future Order Date is required to mark this as 'PLANNED'";
        public const string PleaseEnterValidQty = "Please enter a valid quantity";
        public const string ItemsNotMarkedSuccessfully = "Items were not marked successfully!";
        public const string Confirm = "Confirm";

        // MessageBox Buttons
        public const string ConfirmRemoveRemainingFromPO = "Are you sure you would like to remove the remaining quantities from the original PO?\r\nThis may effect Average Cost Calculations.";
        public const string CloseReceivingAndPOQuestion = "Would you like to save the Receiving Document and close the Purchase Order?";
        public const string ConfirmCostUpdateToPO = "This action will update the original Purchase Order, Continue?";
        public const string MultiStorePOWizardConfirmAbort = "Are you sure you would like to abort the Multi-Store PO Creation Wizard?";
        public const string AlreadyProcessingARequest = "Processing a request already";
        public const string SelectOneOrMoreStores = "Please Select one or several Stores.";
        public const string NoStatusSelected = "No Status has been selected!";
        /// <summary>
        /// Asks before resetting every selection to 0, so the reset covers all selections at once.
        /// </summary>
        public const string AreYouSureResetSelection_0 = "Are you sure you want to reset all selections to 0?";
        public const string AreYouSureDiscardChanges = "Are you sure you want to discard your changes?";
        public const string DocumentCreated = "Document Created!";
        public const string VendorRequired = "A Vendor is required!";
        /// <summary>
        /// States that OPEN cannot go back to building because on-order quantities were already
        /// adjusted when the order was marked.
        /// </summary>
        public const string POWarnMarkedOpen = "Once an Order has been marked as 'OPEN' it cannot be set back to building. On Order Quantities have already been adjusted.";

        // ImportWizard
        public const string SelectSKUOptionToContine = "Select an Option for you SKU Generation method.";

        // EmployeeSettings
        public const string SecurityGroupRequired = "A Security Group is Required";
        public const string NoWorkstationSelected = "No Workstation Selected!";

        // SecurityGroupSettings
        public const string AdminSecurityGroupCreateFailed = "Administrator SecurityGroup Creation Failed!\r\nContact DaldaRix for assistence";

        // StoreClusterSettings
        public const string StartAndEndDateMustBeSet = "Start Date and End Date Must be set!";

        // SessionManager
        public const string PM_FailedToConnect = "Persistence Manager Failed To Connect";


        // Messages after merge
        public const string AutoSkuGenerationFailed = "Auto Sku Generation Failed. Conflicted with existing products. Retry or set Sku manually.";
        public const string IssueSavingToApi = "Issue Saving to API!";
        public const string IssueRemovingCoupon = "Issue Removing Coupon!";
        /// <summary>
        /// Unlike InsufficientPermissions, these two name the missing right: store credit and AR
        /// balance respectively.
        /// </summary>
        public const string UserCannotModifyStoreCredit = "Logged In user does not have permission to modify Store Credit";
        public const string UserCannotModifyArBalance = "Logged In user does not have permission to modify AR Balance";
    }
}
