/*
 * Builds XML request strings for a web storefront's import interface and turns its XML reply back
 * into a typed result. Each public Build method creates a fresh XmlDocument and attaches the
 * AspDotNetStorefrontImport root from MakeHeaderElem; product and inventory writes also put a
 * Transaction element inside that root. The method then appends children made by the private Make
 * and Build helpers and returns the indented text from XmlToString. Products go out as an Add when
 * they have no web GUID and as an Update when they do. Apart from the constant package name, the
 * class holds no state, so the builders can be called in any order. XmlToWelvoliaReply reads a
 * reply and, on any failure, logs it and returns null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Linq;
using IdeaBlade.Persistence;
using System.Xml.Serialization;
using EntityServices.ViewModels;
using EntityServices.Services;
using RT2_5.Models;

namespace EntityServices.WELVOLIA
{
    public static class WelvoliaXmlBuilder
    {
        /// <summary>
        /// Display package written into Product/Display/XmlPackage by the view-model add and update
        /// paths. The ASPDNSF_Product add path writes its own literal package name instead, so
        /// changing this constant affects only view-model products.
        /// </summary>
        private const string _defaultXmlPackage = "product.tabbed-responsive.xml.config";

        /// <summary>
        /// Assembles the new-orders query as literal text instead of going through XmlDocument, so
        /// the helpers' trimming and escaping never apply here. It asks the Orders table for rows
        /// with IsNew=1, oldest OrderDate first, rendered through the DumpOrder.xml.config package.
        /// The result has no XML declaration and no trailing newline.
        /// </summary>
        public static string NewOrdersXmlString()
        {
            String xmlString = @"<AspDotNetStorefrontImport Verbose=""false"">";
            // Every line after the first starts with Environment.NewLine and two spaces of indent
            // per nesting level, so the line-break characters follow the machine the code runs on.
            xmlString += Environment.NewLine + @"  <Get Table=""Orders"" Name=""NewOrders"">";
            xmlString += Environment.NewLine + @"    <XmlPackage>DumpOrder.xml.config</XmlPackage>";
            xmlString += Environment.NewLine + @"    <OrderBy>OrderDate asc</OrderBy>";
            xmlString += Environment.NewLine + @"    <Criteria IsNew=""1"" />";
            xmlString += Environment.NewLine + @"  </Get>";
            xmlString += Environment.NewLine + @"</AspDotNetStorefrontImport>";
            return xmlString;
        }

        //*************************************************************************************************
        //*************************************************************************************************
        //*********************** BUILD WELVOLIA XML STRINGS FOR ALL BASIC COMMANDS ****************************
        //*************************************************************************************************

        //*****************************
        //XML TO GET ONE OR MORE ItemS 
        //*****************************
        public static string BuildGetProductById(List<string> webProductIds)
        {
            // Each builder starts from an empty string and a new XmlDocument, so no nodes or text
            // carry over between calls.
            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            xml.AppendChild(eHeader);

            // One GetProduct element per id, in list order, and each always asks for variants by
            // passing "true". An empty list yields just the root element, and a repeated id
            // produces a repeated request.
            foreach (string webProductId in webProductIds)
            {
                eHeader.AppendChild(MakeGetProductIdElem(xml, webProductId, "true"));
            }

            xmlString = XmlToString(xml);
            return xmlString;
        }

        //********************
        //XML TO GET ALL ItemS 
        //********************
        public static string BuildGetProductXml_All(bool includeVariants)
        {
            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            xml.AppendChild(eHeader);
            // bool.ToString() gives "True" or "False", so ToLower is needed: MakeGetProductIdElem
            // adds IncludeVariants only for the exact string "true". When includeVariants is
            // false, the attribute is left out rather than written as false.
            eHeader.AppendChild(MakeGetProductIdElem(xml, includeVariants.ToString().ToLower()));

            xmlString = XmlToString(xml);
            return xmlString;
        }

        //******************************
        //XML TO GET NEW WEB ITEM RECORD 
        //******************************
        public static string BuildGetProductNewWebItemXml(string webId, string includeVariants)
        {
            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            xml.AppendChild(eHeader);
            // includeVariants is passed through unchanged, so only the lowercase string "true"
            // adds the IncludeVariants attribute. Values such as "True" or "1" leave it out
            // without any error.
            eHeader.AppendChild(MakeGetProductIdElem(xml, webId, includeVariants));

            xmlString = XmlToString(xml);
            return xmlString;
        }

        //***************************
        //XML TO GET SHIPPING METHODS
        //***************************
        public static string BuildGetShippingMethods()
        {

            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            xml.AppendChild(eHeader);
            // Produces a single Get element for the ShippingMethod table with query name
            // getShipMethod and no Criteria child, so no filter is applied.
            eHeader.AppendChild(MakeGetTableElem(xml, "ShippingMethod", "getShipMethod"));

            xmlString = XmlToString(xml);
            return xmlString;
        }

        //***********************
        //XML TO GET MANUFACTURER
        //***********************
        //<AspDotNetStorefrontImport Verbose="false">
        //  <Get Table="Manufacturer" Name="getManufacturer" />
        //</AspDotNetStorefrontImport>
        public static string BuildGetManufacturers()
        {

            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            xml.AppendChild(eHeader);
            eHeader.AppendChild(MakeGetTableElem(xml, "Manufacturer", "getManufacturer"));

            xmlString = XmlToString(xml);
            return xmlString;
        }

        /// <summary>
        /// Batches one manufacturer add per name into a single request; the result holds no
        /// Transaction wrapper, unlike the product builders.
        /// </summary>
        public static String BuildAddManufacturers(List<String> manufacturerNames)
        {
            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            xml.AppendChild(eHeader);

            // Each name becomes its own Entity element with EntityType="Manufacturer",
            // Action="Add" and a Name child. MakeSimpleElem does not trim, so surrounding spaces
            // are sent as given, and a repeated name yields two add requests.
            foreach(String s_Man in manufacturerNames)
            {
                XmlElement eEntity = xml.CreateElement("Entity");
                eEntity.Attributes.Append(MakeXmlAttribute(xml, "EntityType", "Manufacturer"));
                eEntity.Attributes.Append(MakeXmlAttribute(xml, "Action", "Add"));
                eEntity.AppendChild(MakeSimpleElem(xml, "Name", s_Man));

                eHeader.AppendChild(eEntity);
            }

            xmlString = XmlToString(xml);

            return xmlString;
        }


        //**************************
        //XML TO GET ALL TABLE TYPES
        //**************************
        public static string BuildGetTableXml()
        {
            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            xml.AppendChild(eHeader);

            // Five table queries are batched in one request and appended in the order they are
            // created below. Category and Section carry a Criteria element with Deleted="0";
            // Manufacturer, ShippingMethod and CustomerLevel are unfiltered.
            XmlElement eManufacturer = MakeGetTableElem(xml, "Manufacturer", "getManufacturer");
            XmlElement eShipping = MakeGetTableElem(xml, "ShippingMethod", "getShipMethod");
            XmlElement eCategory = MakeGetTableElem(xml, "Category", "getCategory", "Deleted", "0");
            XmlElement eSection = MakeGetTableElem(xml, "Section", "getSection", "Deleted", "0");
            XmlElement eCustLevel = MakeGetTableElem(xml, "CustomerLevel", "GetCustLevel");

            eHeader.AppendChild(eManufacturer);
            eHeader.AppendChild(eShipping);
            eHeader.AppendChild(eCategory);
            eHeader.AppendChild(eSection);
            eHeader.AppendChild(eCustLevel);

            xmlString = XmlToString(xml);
            return xmlString;
        }

        //*******************************
        //XML TO GET ONE PRODUCT by WEB_SKU 
        //*******************************
        public static string BuildGetProductBySku(string webSku)
        {
            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            xml.AppendChild(eHeader);
            // The Criteria child is written as Sku="<webSku>", trimmed by MakeXmlAttribute, so "
            // AB12 " is sent as "AB12". A null sku becomes an empty Sku attribute through that
            // helper's catch.
            eHeader.AppendChild(MakeGetTableElem(xml, "Product", "FindProduct", "Sku", webSku));

            xmlString = XmlToString(xml);
            return xmlString;
        }

        //*******************************
        //XML TO GET PRODUCTS by WEB_SKU 
        //*******************************
        public static string BuildGetProductBySku(List<string> webSkuList)
        {
            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            xml.AppendChild(eHeader);

            // Each sku gets its own Get element, and they all share the query name FindProduct. An
            // empty list produces only the root.
            foreach (string webSku in webSkuList)
            {
                eHeader.AppendChild(MakeGetTableElem(xml, "Product", "FindProduct", "Sku", webSku));
            }
            
            xmlString = XmlToString(xml);
            return xmlString;
        }

        //*************************************
        //XML TO MARK ORDER AS SHIPPED NO EMAIL
        //*************************************
        public static string BuildMarkOrderAsShipped(string orderNumber, string shippedCarrier, string trackingNumber)
        {
            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            xml.AppendChild(eHeader);
            // OrderManagement carries Action, OrderNumber, ShippedCarrier and TrackingNumber as
            // attributes, each trimmed by MakeXmlAttribute, so a null argument turns into an empty
            // attribute instead of an exception. MakeOrderShipElem writes no ShippedCarrier
            // attribute.
            XmlElement eOrderManagement = xml.CreateElement("OrderManagement");
            eOrderManagement.Attributes.Append(MakeXmlAttribute(xml, "Action", "MarkAsShipped"));
            eOrderManagement.Attributes.Append(MakeXmlAttribute(xml, "OrderNumber", orderNumber));
            eOrderManagement.Attributes.Append(MakeXmlAttribute(xml, "ShippedCarrier", shippedCarrier));
            eOrderManagement.Attributes.Append(MakeXmlAttribute(xml, "TrackingNumber", trackingNumber));
            eHeader.AppendChild(eOrderManagement);

            xmlString = XmlToString(xml);
            return xmlString;
        }

        //************************************
        //XML TO UPDATE PRODUCTS IN BATCH MODE
        //************************************
        public static string BuildProductUpdateXml()
        {
            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            // Transaction is the wrapper for product writes. Attaching it to the header before the
            // header is attached to the document is fine, because both nodes were created by this
            // same XmlDocument.
            XmlElement eTransaction = xml.CreateElement("Transaction");
            eHeader.AppendChild(eTransaction);
            xml.AppendChild(eHeader);
            // The element added here is the parameterless MakeProductUpdateElem, which holds fixed
            // literal values and IDs of 0 rather than data from any product.
            eTransaction.AppendChild(MakeProductUpdateElem(xml));

            xmlString = XmlToString(xml);
            return xmlString;
        }
        /// <summary>
        /// Wraps a single entity product in a Transaction and picks Add or Update for it.
        /// </summary>
        public static string BuildProductUpdateXml(ASPDNSF_Product webProduct)
        {
            string xmlString = "";
            XmlDocument xml = new XmlDocument();

            XmlElement eHeader = WelvoliaXmlBuilder.MakeHeaderElem(xml);
            XmlElement eTransaction = xml.CreateElement("Transaction");
            eHeader.AppendChild(eTransaction);
            xml.AppendChild(eHeader);

            // A null, empty or whitespace-only WebProductGUID means the product is treated as new
            // and gets a full Add element from BuildAddProductElem. Otherwise the Update element
            // is keyed by WebProductId.
            if (!string.IsNullOrWhiteSpace(webProduct.WebProductGUID))
                eTransaction.AppendChild(WelvoliaXmlBuilder.MakeProductUpdateElem(xml, webProduct));
            else
                eTransaction.AppendChild(WelvoliaXmlBuilder.BuildAddProductElem(xml, webProduct));

            xmlString = WelvoliaXmlBuilder.XmlToString(xml);
            return xmlString;
        }
        /// <summary>
        /// Same Add-or-Update choice as the entity overload, but made with the view-model helpers,
        /// which also write per-variant name, SKU suffix, price and inventory.
        /// </summary>
        public static string BuildProductUpdateXml(ASPDNSF_ProductViewModel webProduct)
        {
            string xmlString = "";
            XmlDocument xml = new XmlDocument();

            XmlElement eHeader = WelvoliaXmlBuilder.MakeHeaderElem(xml);
            XmlElement eTransaction = xml.CreateElement("Transaction");
            eHeader.AppendChild(eTransaction);
            xml.AppendChild(eHeader);

            if (!string.IsNullOrWhiteSpace(webProduct.WebProductGUID))
            {
                eTransaction.AppendChild(WelvoliaXmlBuilder.MakeProductUpdateElem(xml, webProduct));
            }
            else
                eTransaction.AppendChild(WelvoliaXmlBuilder.BuildAddProductElem(xml, webProduct));

            xmlString = XmlToString(xml);
            return xmlString;
        }

        public static string BuildProductUpdateXml(List<ASPDNSF_ProductViewModel> webProducts)
        {
            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            XmlElement eTransaction = xml.CreateElement("Transaction");
            eHeader.AppendChild(eTransaction);
            xml.AppendChild(eHeader);

            // All products share one Transaction, and each chooses Add or Update from its own
            // GUID, so one request can mix both. An empty list yields an empty Transaction
            // element.
            foreach (ASPDNSF_ProductViewModel webProduct in webProducts)
            {
                if (!string.IsNullOrWhiteSpace(webProduct.WebProductGUID))
                {
                    eTransaction.AppendChild(MakeProductUpdateElem(xml, webProduct));
                }
                else
                    eTransaction.AppendChild(BuildAddProductElem(xml, webProduct));
            }

            xmlString = XmlToString(xml);
            return xmlString;
        }

        public static string BuildProductUpdateXml(ASPDNSF_Variant webVariant)
        {
            // The variant itself contributes nothing but its parent link. A null parent, or one
            // whose IsNullEntity is set, gives an empty string. Otherwise the ASPDNSF_Product
            // overload is called whichever way the inner GUID test goes, and that overload makes
            // the Add-or-Update choice itself.
            var eItem = webVariant.ASPDNSF_Product;
            return eItem == null || eItem.IsNullEntity
                ? string.Empty
                : (string.IsNullOrWhiteSpace(eItem.WebProductGUID) ? WelvoliaXmlBuilder.BuildProductUpdateXml(eItem) : WelvoliaXmlBuilder.BuildProductUpdateXml(eItem));
        }

        //**********************************
        //XML TO UPDATE CATEGORIES IN WEBSTORE
        //********************************
        public static string BuildCategoryAddUpdate(WELVOLIAWebCategory pCategory, string pAction)
        {
            String xmlString = "";
            return xmlString;
        }

        //*******************************
        //XML TO UPDATE SECTIONS(Also Known As Sub-Categories or Departments) IN WEBSTORE
        //*******************************
        public static string BuildSectionAddUpdate(WELVOLIAWebSection pCategory, string pAction)
        {
            String xmlString = "";
            return xmlString;
        }

        //*******************************
        //*******************************
        //XML TO UPDATE PRODUCT INVENTORY
        //*******************************
        public static string BuildProductInvUpdateXml()
        {
            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            XmlElement eTransaction = xml.CreateElement("Transaction");
            eHeader.AppendChild(eTransaction);
            xml.AppendChild(eHeader);
            // Adds one inventory update with product and variant ID 0 and an Inventory value of
            // 10, taken from the parameterless MakeProductInvUpdateElem rather than from any
            // request.
            eTransaction.AppendChild(MakeProductInvUpdateElem(xml));

            xmlString = XmlToString(xml);
            return xmlString;
        }

        /// <summary>
        /// Turns a batch of quantity push requests into one Transaction of inventory-only product
        /// updates.
        /// </summary>
        public static string BuildProductInvUpdateXml(List<viewWebQtyPushRequest_ASPDNSFViewModel> pushRequests)
        {
            try
            {
                String xmlString = "";
                XmlDocument xml = new XmlDocument();
                XmlElement eHeader = MakeHeaderElem(xml);
                XmlElement eTransaction = xml.CreateElement("Transaction");
                eHeader.AppendChild(eTransaction);
                xml.AppendChild(eHeader);

                foreach (viewWebQtyPushRequest_ASPDNSFViewModel pushRequest in pushRequests)
                {
                    // A request is skipped when it is null or lacks either web id, so the output
                    // can hold fewer Product elements than the input list has items, down to an
                    // empty Transaction.
                    if (pushRequest != null && pushRequest.WebProductId != null && pushRequest.WebVariantId != null)
                    {
                        eTransaction.AppendChild(MakeProductInvUpdateElem(xml, pushRequest));
                    }

                }



                xmlString = XmlToString(xml);
                return xmlString;
            }
            catch
            {
                // A bare throw rethrows the original exception with its stack trace unchanged, so
                // callers see the same failure they would see without the try block.
                throw;
            }
        }

        /// <summary>
        /// Fixed-value form of the inventory element: Product Update ID 0 containing Variants, then
        /// Variant Update ID 0 with Inventory 10.
        /// </summary>
        private static XmlElement MakeProductInvUpdateElem(System.Xml.XmlDocument doc)
        {
            XmlElement eProduct = MakeComplexElem(doc, "Product", "Update", 0);

            XmlElement eVariants = doc.CreateElement("Variants");
            eProduct.AppendChild(eVariants);

            XmlElement eVariant = MakeComplexElem(doc, "Variant", "Update", 0);
            eVariants.AppendChild(eVariant);

            eVariant.AppendChild(MakeSimpleElem(doc, "Inventory", "10"));
            return eProduct;
        }

        private static XmlElement MakeProductInvUpdateElem(System.Xml.XmlDocument doc, viewWebQtyPushRequest_ASPDNSFViewModel item)
        {
            try
            {
                // Nests Product (Update, ID = WebProductId), then Variants, then Variant (Update,
                // ID = WebVariantId), then Inventory. The quantity is CompanyQty's ToString text,
                // so a quantity of 25 is written as <Inventory>25</Inventory>. No other product or
                // variant fields are sent.
                XmlElement eProduct = MakeComplexElem(doc, "Product", "Update", item.WebProductId);

                XmlElement eVariants = doc.CreateElement("Variants");
                eProduct.AppendChild(eVariants);

                XmlElement eVariant = MakeComplexElem(doc, "Variant", "Update", item.WebVariantId);
                eVariants.AppendChild(eVariant);

                eVariant.AppendChild(MakeSimpleElem(doc, "Inventory", item.CompanyQty.ToString()));
                return eProduct;
            }
            catch
            {
                throw;
            }
        }

        public static string BuildOrderIsNewUpdateXml(EntityList<ASPDNSF_Order> pHeaders)
        {
            
            String xmlString = "";
            return xmlString;
        }


        //*******************************
        //*******************************
        //XML TO UPDATE ORDER SHIPPING
        //*******************************
        public static string BuildOrderShippingUpdateXml(ASPDNSF_Order pHeader)
        {
            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            xml.AppendChild(eHeader);
            // A single order is written as one OrderManagement MarkAsShipped element directly
            // under the root, with no Transaction wrapper.
            eHeader.AppendChild(MakeOrderShipElem(xml, pHeader));


            xmlString = XmlToString(xml);
            return xmlString;
        }

        public static string BuildOrderShippingUpdateXml(EntityList<ASPDNSF_Order> pHeaders)
        {

            String xmlString = "";
            XmlDocument xml = new XmlDocument();
            XmlElement eHeader = MakeHeaderElem(xml);
            xml.AppendChild(eHeader);

            // One OrderManagement element per order, in the list's order. An empty list returns
            // just the root element.
            foreach (ASPDNSF_Order header in pHeaders)
            {
                eHeader.AppendChild(MakeOrderShipElem(xml, header));
            }

            xmlString = XmlToString(xml);
            return xmlString;
        }

        //*******************************
        //XML Web Shipping Method MAINTENANCE
        //*******************************
        public static string BuildWebShippingMethodXml(ArrayList pMethods)
        {
            string xmlString = "";

            XmlDocument xml = new XmlDocument();
            // The declaration states version 1.0 and UTF-8 with no standalone value. This is the
            // only builder whose output starts with a declaration, and the only one that does not
            // use the AspDotNetStorefrontImport root.
            var xmlDeclaration = xml.CreateXmlDeclaration("1.0", "UTF-8", string.Empty);
            var webShippingMethodCollection = xml.CreateElement("WebShippingMethod");

            // The typed foreach casts every ArrayList entry to WELVOLIAWebShippingMethod, so any
            // entry of another type throws InvalidCastException before anything is returned.
            foreach (WELVOLIAWebShippingMethod item in pMethods)
            {
                webShippingMethodCollection.AppendChild(MakeWebShippingMethodElem(xml, item));
            }

            // The declaration is appended before the root element because XmlDocument accepts a
            // declaration only as its first child node.
            xml.AppendChild(xmlDeclaration);
            xml.AppendChild(webShippingMethodCollection);

            xmlString = XmlToString(xml);
            return xmlString;
        }

        //*******************************************
        //*******************************************
        //UTILITY AND HELPER METHODS
        //*******************************************
        private static string XmlToString(XmlDocument xml)
        {
            // Writes the whole document through an XmlTextWriter in Indented mode into a
            // StringWriter and returns the collected text. Child elements start on new lines with
            // the writer's default indentation. A CDATA section whose text contains "]]>" makes
            // the writer throw an ArgumentException at this point.
            string xmlString = "";

            //NOTE: Format xml....
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlText = new XmlTextWriter(stringWriter);

            xmlText.Formatting = Formatting.Indented;
            xml.WriteTo(xmlText);

            xmlString = stringWriter.ToString();
            return xmlString;
        }

        /// <summary>
        /// Read a xml string to convert it to a strongly-type <see cref="AspDotNetStorefrontImportResult"/> class
        /// </summary>
        /// <param name="xml">Xml as string to convert to <see cref="AspDotNetStorefrontImportResult"/></param>
        public static AspDotNetStorefrontImportResult XmlToWelvoliaReply(String xml, LoggingService logger, string loggingLevel)
        {
            StringReader stringReader = null;
            XmlTextReader xmlReader = null;
            try
            {
                // A new XmlSerializer for the result type is created on each call. The reply's
                // root element and fields must match that type's serialization attributes, or
                // Deserialize fails.
                XmlSerializer serializer = new XmlSerializer(typeof(AspDotNetStorefrontImportResult));
                stringReader = new StringReader(xml);
                xmlReader = new XmlTextReader(stringReader);
                // Setting XmlResolver to null stops the reader from fetching external DTDs or
                // entities while it parses the reply.
                xmlReader.XmlResolver = null;

                return (AspDotNetStorefrontImportResult) serializer.Deserialize(xmlReader);
            }
            catch (Exception ex)
            {
                // Any failure, whether malformed XML, a root mismatch or a null xml argument
                // rejected by StringReader, is logged and turned into a null return, so callers
                // must check for null instead of catching.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return null;
            }
            finally
            {
                // Both readers are checked for null because an exception may occur before either
                // one is assigned. The finally block closes them whether parsing succeeded or not.
                if (stringReader != null) stringReader.Close();
                if (xmlReader != null) xmlReader.Close();
            }
        }

        /// <summary>
        /// Builds the shared root element, AspDotNetStorefrontImport with Verbose="false"; the
        /// text-built new-orders query uses the same root and attribute.
        /// </summary>
        private static XmlElement MakeHeaderElem(XmlDocument doc)
        {
            XmlElement header = doc.CreateElement("AspDotNetStorefrontImport");
            XmlAttribute attrib = doc.CreateAttribute("Verbose");
            attrib.InnerText = "false";
            header.Attributes.Append(attrib);
            return header;
        }

        /// <summary>
        /// InnerText escapes markup characters on output, so "A&amp;B" is written as A&amp;amp;B.
        /// The value is not trimmed, unlike attribute values made by MakeXmlAttribute.
        /// </summary>
        private static XmlElement MakeSimpleElem(XmlDocument doc, String tagName, String tagVal)
        {
            XmlElement elem = doc.CreateElement(tagName);
            elem.InnerText = tagVal;
            return elem;
        }

        private static XmlAttribute MakeXmlAttribute(XmlDocument doc, String tagName, String tagVal)
        {
            XmlAttribute attrib = doc.CreateAttribute(tagName);
            // Values are trimmed, so " X " becomes "X". A null value makes Trim throw a
            // NullReferenceException, which the catch turns into an empty attribute, so missing
            // data never stops a request from being built.
            try { attrib.InnerText = tagVal.Trim(); }
            catch { attrib.InnerText = ""; }
            return attrib;
        }

        /// <summary>
        /// Wraps the value in a CDATA section, so HTML in descriptions is sent unescaped. A value
        /// containing "]]&gt;" passes this method but fails later in XmlToString.
        /// </summary>
        private static XmlElement MakeCDataElem(XmlDocument doc, String tagName, String tagVal)
        {
            XmlElement elem = doc.CreateElement(tagName);
            XmlCDataSection cdata = doc.CreateCDataSection(tagVal);
            elem.AppendChild(cdata);
            return elem;
        }

        /// <summary>
        /// Action-only form, used for Add elements, which have no web ID yet.
        /// </summary>
        private static XmlElement MakeComplexElem(XmlDocument doc, String tagName, String pAction)
        {
            XmlElement elem = doc.CreateElement(tagName);
            XmlAttribute attrib = doc.CreateAttribute("Action");
            attrib.InnerText = pAction;
            elem.Attributes.Append(attrib);
            return elem;
        }

        /// <summary>
        /// Numeric id form; the ID attribute is the long's ToString text, so 0 becomes "0".
        /// </summary>
        private static XmlElement MakeComplexElem(XmlDocument doc, String tagName, String pAction, long pId)
        {
            XmlElement elem = doc.CreateElement(tagName);
            XmlAttribute attrib = doc.CreateAttribute("Action");
            attrib.InnerText = pAction;
            elem.Attributes.Append(attrib);
            XmlAttribute attrib1 = doc.CreateAttribute("ID");
            attrib1.InnerText = pId.ToString();
            elem.Attributes.Append(attrib1);
            return elem;
        }

        /// <summary>
        /// String id form; the ID is set as given, with no trimming and no null handling, unlike
        /// MakeXmlAttribute.
        /// </summary>
        private static XmlElement MakeComplexElem(XmlDocument doc, String tagName, String pAction, String pId)
        {
            XmlElement elem = doc.CreateElement(tagName);
            XmlAttribute attrib = doc.CreateAttribute("Action");
            attrib.InnerText = pAction;
            elem.Attributes.Append(attrib);
            XmlAttribute attrib1 = doc.CreateAttribute("ID");
            attrib1.InnerText = pId;
            elem.Attributes.Append(attrib1);
            return elem;
        }

        private static XmlElement MakeComplexElem(XmlDocument doc, String tagName, String pAction, String pGuid, String pId)
        {
            XmlElement elem = doc.CreateElement(tagName);
            elem.Attributes.Append(MakeXmlAttribute(doc, "Action", pAction));
            // The GUID attribute is left out only when pGuid is exactly the empty string. A null
            // pGuid passes this test and gets an empty GUID attribute through MakeXmlAttribute.
            // All three values are trimmed.
            if (pGuid != "") elem.Attributes.Append(MakeXmlAttribute(doc, "GUID", pGuid));            
            elem.Attributes.Append(MakeXmlAttribute(doc, "ID", pId));
            return elem;
        }

        /// <summary>
        /// Set element naming a table and a row ID. It is the row target used by
        /// MakeOrderIsNewUpdateElem and MakeOrderShipUpdateElem, and their child elements hold the
        /// column values.
        /// </summary>
        private static XmlElement MakeSetElem(XmlDocument doc, String tableName, String pId)
        {
            XmlElement elem = doc.CreateElement("Set");
            XmlAttribute attrib1 = doc.CreateAttribute("Table");
            attrib1.InnerText = tableName;
            elem.Attributes.Append(attrib1);
            XmlAttribute attrib2 = doc.CreateAttribute("ID");
            attrib2.InnerText = pId;
            elem.Attributes.Append(attrib2);
            return elem;
        }

        /// <summary>
        /// Element carrying Name and ID attributes; it is used for the fixed ProductType and
        /// SalesPrompt entries in the product add builders.
        /// </summary>
        private static XmlElement MakeNameIdElem(XmlDocument doc, String tagName, String pName, String pId)
        {
            XmlElement elem = doc.CreateElement(tagName);
            XmlAttribute attrib1 = doc.CreateAttribute("Name");
            attrib1.InnerText = pName;
            elem.Attributes.Append(attrib1);
            XmlAttribute attrib2 = doc.CreateAttribute("ID");
            attrib2.InnerText = pId;
            elem.Attributes.Append(attrib2);
            return elem;
        }

        /// <summary>
        /// Entity reference by type and ID, used under Mappings to link a product to a
        /// manufacturer, category or section.
        /// </summary>
        private static XmlElement MakeEntityElem(XmlDocument doc, String entityType, String pId)
        {
            XmlElement elem = doc.CreateElement("Entity");
            XmlAttribute attrib1 = doc.CreateAttribute("EntityType");
            attrib1.InnerText = entityType;
            elem.Attributes.Append(attrib1);
            XmlAttribute attrib2 = doc.CreateAttribute("ID");
            attrib2.InnerText = pId;
            elem.Attributes.Append(attrib2);
            return elem;
        }

        /// <summary>
        /// Entity addressed by Name and XPath attributes instead of by ID; the comment below shows
        /// the resulting shape.
        /// </summary>
        private static XmlElement MakeEntityElem(XmlDocument doc, String entityType, String pName, String xPath)
        {
            XmlElement elem = doc.CreateElement("Entity");

            // Entity EntityType="Category" Name="Pop Top Bags" XPath="Pop Top Bags"
            XmlAttribute attrib1 = doc.CreateAttribute("EntityType");
            attrib1.InnerText = entityType;
            elem.Attributes.Append(attrib1);
            XmlAttribute attrib2 = doc.CreateAttribute("Name");
            attrib2.InnerText = pName;
            elem.Attributes.Append(attrib2);
            XmlAttribute attrib3 = doc.CreateAttribute("XPath");
            attrib3.InnerText = xPath;
            elem.Attributes.Append(attrib3);

            return elem;
        }

        private static XmlElement MakeEntityCategoryElem(XmlDocument doc, String entityType, String pGUID, String pName, String pAction, String parentId = "")
        {

            // <Entity EntityType="Category" Action="Add" GUID="ee72fdd7-2649-4cf2-ab4d-d4e87a0a4616">
            XmlElement elem = doc.CreateElement("Entity");
            XmlAttribute attrib1 = doc.CreateAttribute("EntityType");
            attrib1.InnerText = entityType;
            elem.Attributes.Append(attrib1);
            XmlAttribute attrib2 = doc.CreateAttribute("Action");
            attrib2.InnerText = pAction;
            elem.Attributes.Append(attrib2);
            XmlAttribute attrib3 = doc.CreateAttribute("GUID");
            attrib3.InnerText = pGUID;
            elem.Attributes.Append(attrib3);

            XmlElement elem1 = doc.CreateElement("Name");
            elem1.InnerText = pName;
            elem.AppendChild(elem1);

            //*******************************
            //DO THIS FOR SECTION SUB-MAPPING
            //<ParentSectionID>06e3fccf-5e20-4d8d-946c-3ac73f9aefdc</ParentSectionID>
            //*******************************
            if (parentId != "")
            {
                XmlElement elem2 = doc.CreateElement("ParentSectionID");
                elem2.InnerText = parentId;
                elem.AppendChild(elem2);
            }

            return elem;
        }

        /// <summary>
        /// The element name comes from imageType. The Extension and Delete attributes describe the
        /// image, and the base64 payload becomes the element's escaped text.
        /// </summary>
        private static XmlElement MakeEntityElemImage(XmlDocument doc, String imageType, String extensionType, String deleteType, String imageBase64)
        {
            XmlElement elem = doc.CreateElement(imageType);
            XmlAttribute attrib1 = doc.CreateAttribute("Extension");
            attrib1.InnerText = extensionType;
            elem.Attributes.Append(attrib1);
            XmlAttribute attrib2 = doc.CreateAttribute("Delete");
            attrib2.InnerText = deleteType;
            elem.Attributes.Append(attrib2);
            elem.InnerText = imageBase64;

            return elem;
        }

        /// <summary>
        /// Query for every product under the query name allProducts. IncludeVariants is added only
        /// for the exact string "true", so any other value means the attribute is absent.
        /// </summary>
        private static XmlElement MakeGetProductIdElem(XmlDocument doc, string includeVariants)
        {
            XmlElement elem = doc.CreateElement("Get");

            XmlAttribute attrib1 = doc.CreateAttribute("Table");
            attrib1.InnerText = "Product";
            elem.Attributes.Append(attrib1);

            XmlAttribute attrib2 = doc.CreateAttribute("Name");
            attrib2.InnerText = "allProducts";
            elem.Attributes.Append(attrib2);

            if (includeVariants == "true")
            {
                XmlAttribute attrib3 = doc.CreateAttribute("IncludeVariants");
                attrib3.InnerText = includeVariants;
                elem.Attributes.Append(attrib3);
            }
            return elem;
        }

        /// <summary>
        /// Requests one product by ID; the same exact-match rule on "true" decides whether variants
        /// are asked for.
        /// </summary>
        private static XmlElement MakeGetProductIdElem(XmlDocument doc, String productId, String includeVariants)
        {
            XmlElement elem = doc.CreateElement("GetProduct");
            XmlAttribute attribID1 = doc.CreateAttribute("ID");
            attribID1.InnerText = productId;
            elem.Attributes.Append(attribID1);

            if (includeVariants == "true")
            {
                XmlAttribute attrib3 = doc.CreateAttribute("IncludeVariants");
                attrib3.InnerText = includeVariants;
                elem.Attributes.Append(attrib3);
            }
            return elem;
        }

        private static XmlElement MakeGetProductIdElem(XmlDocument doc, Product vField, string includeVariants)
        {
            XmlElement elem = doc.CreateElement("GetProduct");
            // The ForEntityType attribute is the product's WebCategoryId text, trimmed by
            // MakeXmlAttribute. No ID attribute is written in this overload.
            elem.Attributes.Append(MakeXmlAttribute(doc, "ForEntityType", vField.WebCategoryId.ToString()));

            if (includeVariants == "true")
            {
                elem.Attributes.Append(MakeXmlAttribute(doc, "IncludeVariants", includeVariants));
            }
            return elem;
        }

        private static XmlElement MakeGetTableElem(XmlDocument doc, String tableName, String queryName)
        {
            XmlElement elem = doc.CreateElement("Get");
            elem.Attributes.Append(MakeXmlAttribute(doc, "Table", tableName));
            elem.Attributes.Append(MakeXmlAttribute(doc, "Name", queryName));
            return elem;
        }

        /// <summary>
        /// Adds a Criteria child with a single attribute named by criteriaName, so ("Sku", "AB12")
        /// yields &lt;Criteria Sku="AB12" /&gt;. Only one condition can be expressed per Get.
        /// </summary>
        private static XmlElement MakeGetTableElem(XmlDocument doc, String tableName, String queryName, String criteriaName, String criteriaValue)
        {
            XmlElement elem = doc.CreateElement("Get");
            elem.Attributes.Append(MakeXmlAttribute(doc, "Table", tableName));
            elem.Attributes.Append(MakeXmlAttribute(doc, "Name", queryName));

            XmlElement eCriteria = doc.CreateElement("Criteria");
            elem.AppendChild(eCriteria);
            eCriteria.Attributes.Append(MakeXmlAttribute(doc, criteriaName, criteriaValue));

            return elem;
        }

        private static XmlElement MakeVariantSizesElem(XmlDocument doc, String wSize, String elemName, String elemSubName)
        {
            XmlElement elem = doc.CreateElement(elemName);
            ArrayList mStrings = new ArrayList();
            while (wSize.Length > 0)
            {
                String tempString = "";
                int tempIndex = 0;

                tempIndex = wSize.IndexOf(",", 0);
                if (tempIndex > 0)
                {
                    tempString = wSize.Substring(0,tempIndex);
                    wSize = wSize.Remove(0, tempIndex + 1);
                    wSize = wSize.Trim();
                    mStrings.Add(tempString);
                }
                else
                {
                    tempString = wSize.Trim();
                    wSize = "";
                    mStrings.Add(tempString);
                }
            }

            // The element returned holds exactly one elemSubName child, whose text and whose
            // SKUModifier and PriceDelta attributes are all empty.
            XmlElement el_Size = doc.CreateElement(elemSubName);
            elem.AppendChild(el_Size);
            el_Size.InnerText = "";
            XmlAttribute at_Size1 = doc.CreateAttribute("SKUModifier");
            at_Size1.InnerText = "";
            el_Size.Attributes.Append(at_Size1);
            XmlAttribute at_Size2 = doc.CreateAttribute("PriceDelta");
            at_Size2.InnerText = "";
            el_Size.Attributes.Append(at_Size2);

            return elem;

        }

        /// <summary>
        /// One child per list entry, in list order, each with empty SKUModifier and PriceDelta
        /// attributes. For example, ["S","M"] with "Sizes"/"Size" gives two Size children holding S
        /// and M. An empty list yields an empty container element.
        /// </summary>
        private static XmlElement MakeVariantSizesElem(XmlDocument doc, List<String> mSizes, String elemName, String elemSubName)
        {
            XmlElement elem = doc.CreateElement(elemName); // SIZES
            foreach (String s in mSizes)
            {
                XmlElement el_Size = doc.CreateElement(elemSubName); // Size
                elem.AppendChild(el_Size);
                el_Size.InnerText = s; // Size value
                XmlAttribute at_Size1 = doc.CreateAttribute("SKUModifier");
                at_Size1.InnerText = ""; // Size SKU Modifier
                el_Size.Attributes.Append(at_Size1);
                XmlAttribute at_Size2 = doc.CreateAttribute("PriceDelta");
                at_Size2.InnerText = ""; // Size Price Delta
                el_Size.Attributes.Append(at_Size2);
            }


            return elem;
        }

        private static XmlElement MakeMappingCustomerLevel(XmlDocument doc, int displayOrder)
        {
            XmlElement eMapping = doc.CreateElement("Entity");
            
           
            return eMapping;
        }


        private static XmlElement MakeExtendedPriceBaseElem(XmlDocument doc, bool autoCleanup, String variantId, String variantGuid)
        {
            XmlElement eCustPrice = doc.CreateElement("ExtendedPrices"); 

            return eCustPrice;
        }

        private static XmlElement MakeExtendedPriceElem(XmlDocument doc, String pId, String pGUID, String pPrice)
        {
            // Mapping for the Build Product Update, allow for customer specific pricing by tier.
            XmlElement eCustPrice = doc.CreateElement("CustomerLevel");
            // All three attribute values are trimmed, and a null becomes an empty attribute
            // through MakeXmlAttribute's catch.
            eCustPrice.Attributes.Append(MakeXmlAttribute(doc, "ID", pId));
            eCustPrice.Attributes.Append(MakeXmlAttribute(doc, "GUID", pGUID));
            eCustPrice.Attributes.Append(MakeXmlAttribute(doc, "Price", pPrice));
            
            return eCustPrice;
        }

        /// <summary>
        /// ResetCache with Confirm="true"; it is a standalone element, not tied to any product.
        /// </summary>
        private static XmlElement MakeResetCacheElem(XmlDocument doc)
        {
            XmlElement elem = doc.CreateElement("ResetCache");
            XmlAttribute attrib = doc.CreateAttribute("Confirm");
            attrib.InnerText = "true";
            elem.Attributes.Append(attrib);
            return elem;
        }

        /// <summary>
        /// Add element for an entity product: fixed flags, the product's name, description, SKU and
        /// Published value, and exactly one Variant that collects all the distinct sizes and
        /// colours of the source variants.
        /// </summary>
        private static XmlElement BuildAddProductElem(XmlDocument doc, ASPDNSF_Product wItem)
        {

            XmlElement eName;
            XmlElement eSummary;
            XmlElement eDescription;
            XmlElement eSku;
            XmlElement eProductType;
            XmlElement eSalesPrompt;
            XmlElement eSpecInline;
            XmlElement eDisplay;
            XmlElement eXmlPackage;
            XmlElement eInventoryType;
            XmlElement eWSize;
            XmlElement eIsAKit;
            XmlElement eIsPack;
            XmlElement eShowIP;
            XmlElement eShowBB;
            XmlElement ePublished;
            XmlElement eHidePrice;
            XmlElement eIsCall;
            XmlElement eExcFromPrice;
            XmlElement eGooLCheck;
            XmlElement eReqOpt;

            XmlElement eVariants;
            XmlElement eVariant;


            // Add elements carry no ID because the store assigns one; the product is identified
            // only by its content, such as the SKU.
            XmlElement eProduct = MakeComplexElem(doc, "Product", "Add");

            eName = MakeSimpleElem(doc, "Name", wItem.WebName);
            // Summary is always sent as an empty CDATA section. The view-model add overload omits
            // the Summary element entirely.
            eSummary = MakeCDataElem(doc, "Summary", string.Empty);
            eDescription = MakeCDataElem(doc, "Description", wItem.WebDescription);
            eSku = MakeSimpleElem(doc, "SKU", wItem.WebSku);
            eProductType = MakeNameIdElem(doc, "ProductType", "Generic Product", "1");
            eSalesPrompt = MakeNameIdElem(doc, "SalesPrompt", "On Sale For", "1");
            eSpecInline = MakeSimpleElem(doc, "SpecsInline", "False");
            eDisplay = doc.CreateElement("Display");
            // This path writes a literal package name, not _defaultXmlPackage, so products added
            // from the entity get a different display package from view-model products.
            eXmlPackage = MakeSimpleElem(doc, "XmlPackage", "product.simpleproduct.xml.config");
            eInventoryType = doc.CreateElement("InventoryType");
            eWSize = MakeSimpleElem(doc, "TrackInventoryBySizeAndColor", "False");
            XmlElement eWLocation = doc.CreateElement("WarehouseLocation");
            eIsAKit = MakeSimpleElem(doc, "IsAKit", "False");
            eIsPack = MakeSimpleElem(doc, "IsAPack", "False");
            eShowIP = MakeSimpleElem(doc, "ShowInProductBrowser", "True");
            eShowBB = MakeSimpleElem(doc, "ShowBuyButton", "True");
            // Published is sent as its own ToString text, without the upper-casing that the
            // view-model update applies.
            ePublished = MakeSimpleElem(doc, "Published", wItem.Published.ToString());
            eHidePrice = MakeSimpleElem(doc, "HidePriceUntilCart", "false");
            eIsCall = MakeSimpleElem(doc, "IsCallToOrder", "False");
            eExcFromPrice = MakeSimpleElem(doc, "ExcludeFromPriceFeeds", "False");
            eGooLCheck = MakeSimpleElem(doc, "GoogleCheckoutAllowed", "True");
            eReqOpt = MakeSimpleElem(doc, "RequiresTextOption", "False");

            // The order of the AppendChild calls fixes the child element order in the output;
            // Display and InventoryType get their children after they are placed under Product.
            eProduct.AppendChild(eName);
            eProduct.AppendChild(eSummary);
            eProduct.AppendChild(eDescription);
            eProduct.AppendChild(eSku);
            eProduct.AppendChild(eProductType);
            eProduct.AppendChild(eSalesPrompt);
            eProduct.AppendChild(eSpecInline);
            eProduct.AppendChild(eDisplay);
            eDisplay.AppendChild(eXmlPackage);
            eProduct.AppendChild(eInventoryType);
            eInventoryType.AppendChild(eWSize);
            eInventoryType.AppendChild(eWLocation);
            eProduct.AppendChild(eIsAKit);
            eProduct.AppendChild(eIsPack);
            eProduct.AppendChild(eShowIP);
            eProduct.AppendChild(eShowBB);
            eProduct.AppendChild(ePublished);
            eProduct.AppendChild(eHidePrice);
            eProduct.AppendChild(eIsCall);
            eProduct.AppendChild(eExcFromPrice);
            eProduct.AppendChild(eGooLCheck);
            eProduct.AppendChild(eReqOpt);

            eVariants = doc.CreateElement("Variants");
            eProduct.AppendChild(eVariants);

            // Only one Variant Add is written, however many source variants exist; their sizes and
            // colours are merged into it below.
            eVariant = MakeComplexElem(doc, "Variant", "Add");
            eVariants.AppendChild(eVariant);


            if (wItem.ASPDNSF_Variants != null && wItem.ASPDNSF_Variants.Count > 0)
            {
                // Variants whose linked Product is null or whose Size1 or Color is blank are
                // filtered out, and Distinct keeps the first occurrence of each exact value. For
                // example, sizes S, M, S and a null-product variant give [S, M]. Values differing
                // only in case both stay.
                List<String> mWebSizes = wItem.ASPDNSF_Variants.Where(x => !string.IsNullOrWhiteSpace(x.Product?.Size1 ?? string.Empty)).Select(i => i.Product.Size1).Distinct().ToList();
                List<String> mWebColors = wItem.ASPDNSF_Variants.Where(x => !string.IsNullOrWhiteSpace(x.Product?.Color ?? string.Empty)).Select(i => i.Product.Color).Distinct().ToList();

                if (mWebSizes.Count > 0)
                {
                    eVariant.AppendChild(MakeVariantSizesElem(doc, mWebSizes, "Sizes", "Size"));
                }

                if (mWebColors.Count > 0)
                {
                    eVariant.AppendChild(MakeVariantSizesElem(doc, mWebColors, "Colors", "Color"));
                }

            }


            return eProduct;
        }
        /// <summary>
        /// Add element for a view-model product. Unlike the entity overload, it writes one Variant
        /// per source variant, each with its own name, SKU suffix, price and inventory.
        /// </summary>
        private static XmlElement BuildAddProductElem(XmlDocument doc, ASPDNSF_ProductViewModel wItem)
        {

            XmlElement eName;
            XmlElement eDescription;
            XmlElement eSku;
            XmlElement eProductType;
            XmlElement eSalesPrompt;
            XmlElement eSpecInline;
            XmlElement eDisplay;
            XmlElement eXmlPackage;
            XmlElement eInventoryType;
            XmlElement eWSize;
            XmlElement eIsAKit;
            XmlElement eIsPack;
            XmlElement eShowIP;
            XmlElement eShowBB;
            XmlElement ePublished;
            XmlElement eHidePrice;
            XmlElement eIsCall;
            XmlElement eExcFromPrice;
            XmlElement eGooLCheck;
            XmlElement eReqOpt;

            XmlElement eManufacturer;

            XmlElement eVariants;
            XmlElement eVariant;
            XmlElement vName;
            XmlElement vSKUSuffix;
            XmlElement vPrice;
            XmlElement vInventory;

            XmlElement eProduct = MakeComplexElem(doc, "Product", "Add");

            eName = MakeSimpleElem(doc, "Name", wItem.WebName);
            eDescription = MakeCDataElem(doc, "Description", wItem.WebDescription);
            eSku = MakeSimpleElem(doc, "SKU", wItem.WebSku);
            eProductType = MakeNameIdElem(doc, "ProductType", "Generic Product", "1");
            eSalesPrompt = MakeNameIdElem(doc, "SalesPrompt", "On Sale For", "1");
            eSpecInline = MakeSimpleElem(doc, "SpecsInline", "False");
            eDisplay = doc.CreateElement("Display");
            // The view-model paths use the shared _defaultXmlPackage constant for
            // Display/XmlPackage.
            eXmlPackage = MakeSimpleElem(doc, "XmlPackage", _defaultXmlPackage);
            eInventoryType = doc.CreateElement("InventoryType");
            eWSize = MakeSimpleElem(doc, "TrackInventoryBySizeAndColor", "False");
            XmlElement eWLocation = doc.CreateElement("WarehouseLocation");
            eIsAKit = MakeSimpleElem(doc, "IsAKit", "False");
            eIsPack = MakeSimpleElem(doc, "IsAPack", "False");
            eShowIP = MakeSimpleElem(doc, "ShowInProductBrowser", "True");
            eShowBB = MakeSimpleElem(doc, "ShowBuyButton", "True");
            ePublished = MakeSimpleElem(doc, "Published", wItem.Published.ToString());
            eHidePrice = MakeSimpleElem(doc, "HidePriceUntilCart", "false");
            eIsCall = MakeSimpleElem(doc, "IsCallToOrder", "False");
            eExcFromPrice = MakeSimpleElem(doc, "ExcludeFromPriceFeeds", "False");
            eGooLCheck = MakeSimpleElem(doc, "GoogleCheckoutAllowed", "True");
            eReqOpt = MakeSimpleElem(doc, "RequiresTextOption", "False");

            eProduct.AppendChild(eName);
            eProduct.AppendChild(eDescription);
            eProduct.AppendChild(eSku);
            eProduct.AppendChild(eProductType);
            eProduct.AppendChild(eSalesPrompt);
            eProduct.AppendChild(eSpecInline);
            eProduct.AppendChild(eDisplay);
            eDisplay.AppendChild(eXmlPackage);
            eProduct.AppendChild(eInventoryType);
            eInventoryType.AppendChild(eWSize);
            eInventoryType.AppendChild(eWLocation);
            eProduct.AppendChild(eIsAKit);
            eProduct.AppendChild(eIsPack);
            eProduct.AppendChild(eShowIP);
            eProduct.AppendChild(eShowBB);
            eProduct.AppendChild(ePublished);
            eProduct.AppendChild(eHidePrice);
            eProduct.AppendChild(eIsCall);
            eProduct.AppendChild(eExcFromPrice);
            eProduct.AppendChild(eGooLCheck);
            eProduct.AppendChild(eReqOpt);

            // Mappings is added only for a positive manufacturer id, so 0 or a negative id sends
            // the product with no Mappings element at all.
            if (wItem.WebManufacturerId > 0)
            {XmlElement eMappings = doc.CreateElement("Mappings");
            eProduct.AppendChild(eMappings);
            eManufacturer = MakeEntityElem(doc, "Manufacturer", wItem.WebManufacturerId.ToString());
            eMappings.AppendChild(eManufacturer);}

            eVariants = doc.CreateElement("Variants");
            eProduct.AppendChild(eVariants);
            // Each view-model variant becomes its own Variant Add, in list order, with no sizes or
            // colours lists.
            foreach (ASPDNSF_VariantViewModel item in wItem.ASPDNSF_Variants)
            {
                eVariant = MakeComplexElem(doc, "Variant", "Add");
                eVariants.AppendChild(eVariant);

                // The variant name is Sizes, a space, then Color, so "M" and "Red" give "M Red". A
                // null or empty part still leaves the space, so only "Red" gives " Red", which
                // MakeSimpleElem sends untrimmed.
                String vNameVar = item.Sizes + " " + item.Color;
                vName = MakeSimpleElem(doc, "Name", vNameVar);
                // Every occurrence of ProductSku is removed from ProductSkuExtended, so "AB12-RED"
                // with "AB12" gives "-RED". An empty ProductSku makes string.Replace throw
                // ArgumentException, and a null one throws ArgumentNullException.
                vSKUSuffix = MakeSimpleElem(doc, "SKUSuffix", item.ProductSkuExtended.Replace(item.ProductSku, ""));
                vPrice = MakeSimpleElem(doc, "Price", item.WebPrice.ToString());
                vInventory = MakeSimpleElem(doc, "Inventory", item.WebQuantity.ToString());

                eVariant.AppendChild(vName);
                eVariant.AppendChild(vSKUSuffix);
                eVariant.AppendChild(vPrice);
                eVariant.AppendChild(vInventory);
            }

            return eProduct;
        }

        private static XmlElement MakeProductUpdateElem(XmlDocument doc)
        {
            XmlElement ePName;
            XmlElement ePSummary;
            XmlElement ePDescription;
            XmlElement ePSku;
            XmlElement ePFeatured;
            XmlElement ePublished;
            XmlElement ePRequiresReg;

            XmlElement eMappings;
            XmlElement eManufacturer;
            XmlElement eCategory;
            XmlElement eSection;

            XmlElement eVariants;
            XmlElement eVariant;
            XmlElement vPrice;
            XmlElement vIsShip;
            XmlElement vSize;
            XmlElement vColors;

            // Fixed-value update element: every field is a literal, the product, variant and
            // mapping IDs are 0, and the sizes and colours lists each hold one empty entry.
            XmlElement eProduct = MakeComplexElem(doc, "Product", "Update", 0);

            ePName = MakeSimpleElem(doc, "Name", "WebName");
            ePSummary = MakeCDataElem(doc, "Summary", "Summary");
            ePDescription = MakeCDataElem(doc, "Description", "WebDescription");
            ePSku = MakeSimpleElem(doc, "SKU", "WebSku");
            ePFeatured = MakeSimpleElem(doc, "IsFeatured", "False");
            ePublished = MakeSimpleElem(doc, "Published", "True");
            ePRequiresReg = MakeSimpleElem(doc, "RequiresRegistration", "False");

            eMappings = doc.CreateElement("Mappings");
            eManufacturer = MakeEntityElem(doc, "Manufacturer", "0");
            eCategory = MakeEntityElem(doc, "Category", "0");
            eSection = MakeEntityElem(doc, "Section", "0");

            eVariants = doc.CreateElement("Variants");
            eVariant = MakeComplexElem(doc, "Variant", "Update", 0);
            vPrice = MakeSimpleElem(doc, "Price", "0.00");
            vIsShip = MakeSimpleElem(doc, "IsShipSeperately", "False");
            vSize = MakeVariantSizesElem(doc, "SizeList", "Sizes", "Size");
            vColors = MakeVariantSizesElem(doc, "ColorList", "Colors", "Color");

            eProduct.AppendChild(ePName);
            eProduct.AppendChild(ePSummary);
            eProduct.AppendChild(ePDescription);
            eProduct.AppendChild(ePSku);
            eProduct.AppendChild(ePFeatured);
            eProduct.AppendChild(ePublished);
            eProduct.AppendChild(ePRequiresReg);
            eProduct.AppendChild(eMappings);
            eMappings.AppendChild(eManufacturer);
            eMappings.AppendChild(eCategory);
            eMappings.AppendChild(eSection);
            eProduct.AppendChild(eVariants);
            eVariants.AppendChild(eVariant);
            eVariant.AppendChild(vPrice);
            eVariant.AppendChild(vIsShip);
            eVariant.AppendChild(vSize);
            eVariant.AppendChild(vColors);

            return eProduct;
        }

        private static XmlElement MakeProductUpdateElem(XmlDocument doc, ASPDNSF_Product wItem)
        {

            // Only the Action="Update" and ID attributes are written, with no child elements, so
            // the element names the product but carries no field values.
            XmlElement eProduct = MakeComplexElem(doc, "Product", "Update", wItem.WebProductId);

            return eProduct;

        }
        /// <summary>
        /// Update element for a view-model product: core fields, an optional manufacturer mapping,
        /// and per-variant Add or Update elements under a Variants list marked for automatic
        /// cleanup.
        /// </summary>
        private static XmlElement MakeProductUpdateElem(XmlDocument doc, ASPDNSF_ProductViewModel wItem)
        {

            XmlElement ePName;
            XmlElement ePDescription;
            XmlElement ePSku;
            XmlElement ePublished;
            XmlElement ePdata;
            XmlElement eManufacturer;

            XmlElement eMappings;

            XmlElement eVariants;
            XmlElement eVariant;

            XmlElement vName, vSKUSuffix, vSizes, vColors, vPrice, vInventory;

            XmlElement eProduct = MakeComplexElem(doc, "Product", "Update", wItem.WebProductId);
            ePName = MakeSimpleElem(doc, "Name", wItem.WebName);
            ePDescription = MakeCDataElem(doc, "Description", wItem.WebDescription);
            ePSku = MakeSimpleElem(doc, "SKU", wItem.WebSku);
            // Published is upper-cased after ToString, so a boolean true is sent as "TRUE",
            // whereas the add builders send ToString's casing unchanged.
            ePublished = MakeSimpleElem(doc, "Published", wItem.Published.ToString().ToUpper());

            ePdata = doc.CreateElement("Display");
            var ePdataElement = MakeSimpleElem(doc, "XmlPackage", _defaultXmlPackage);

            eProduct.AppendChild(ePName);
            eProduct.AppendChild(ePDescription);
            eProduct.AppendChild(ePSku);
            eProduct.AppendChild(ePublished);
            eProduct.AppendChild(ePdata);
            ePdata.AppendChild(ePdataElement);

            // As in the add path, a manufacturer id of 0 or less leaves out the Mappings element
            // entirely.
            if (wItem.WebManufacturerId > 0)
            {eMappings = doc.CreateElement("Mappings");
            eProduct.AppendChild(eMappings);
            eManufacturer = MakeEntityElem(doc, "Manufacturer", wItem.WebManufacturerId.ToString());
            eMappings.AppendChild(eManufacturer);
            }


            // When the product has no variants, no Variants element is written at all, so
            // AutoCleanup is not sent either.
            if (wItem.ASPDNSF_Variants.Count > 0)
            {
                eVariants = doc.CreateElement("Variants");
                eProduct.AppendChild(eVariants);
                // AutoCleanup="true" is set on the Variants list itself and applies to the whole
                // list of variants that follows.
                eVariants.Attributes.Append(MakeXmlAttribute(doc, "AutoCleanup", "true"));

                foreach (ASPDNSF_VariantViewModel item in wItem.ASPDNSF_Variants)
                {
                    // Same name rule as the add path: Sizes, a space, then Color.
                    String mSizes = item.Sizes + " " + item.Color;
                    // A blank WebVariantId marks a variant without a web record, so it is written
                    // as an Add with no ID. Otherwise it becomes an Update keyed by that id.
                    if (String.IsNullOrWhiteSpace(item.WebVariantId))
                    {
                        //** Add Item New
                        eVariant = MakeComplexElem(doc, "Variant", "Add");
                        eVariants.AppendChild(eVariant);

                        vName = MakeSimpleElem(doc, "Name", mSizes);
                        vSKUSuffix = MakeSimpleElem(doc, "SKUSuffix", item.ProductSkuExtended.Replace(item.ProductSku, ""));
                        // New variants get empty Sizes and Colors elements rather than lists, with
                        // Price and Inventory written after them.
                        vSizes = MakeSimpleElem(doc, "Sizes", "");
                        vColors = MakeSimpleElem(doc, "Colors", "");
                        vPrice = MakeSimpleElem(doc, "Price", item.WebPrice.ToString());
                        vInventory = MakeSimpleElem(doc, "Inventory", item.WebQuantity.ToString());

                        eVariant.AppendChild(vName);
                        eVariant.AppendChild(vSKUSuffix);
                        eVariant.AppendChild(vSizes);
                        eVariant.AppendChild(vColors);
                        eVariant.AppendChild(vPrice);
                        eVariant.AppendChild(vInventory);
                    }
                    else
                    {
                        //** Update Item
                        eVariant = MakeComplexElem(doc, "Variant", "Update", item.WebVariantId);
                        eVariants.AppendChild(eVariant);

                        vName = MakeSimpleElem(doc, "Name", mSizes);
                        vSKUSuffix = MakeSimpleElem(doc, "SKUSuffix", item.ProductSkuExtended.Replace(item.ProductSku, ""));

                        eVariant.AppendChild(vName);
                        eVariant.AppendChild(vSKUSuffix);

                        if (!string.IsNullOrWhiteSpace(item.Sizes))
                        {
                            // Sizes is split on commas, trimmed, and empty pieces are dropped, so
                            // "S, M,,L " gives S, M and L as three Size children. A string made
                            // only of commas gives an empty Sizes element.
                            eVariant.AppendChild(MakeVariantSizesElem(doc, item.Sizes.Split(',').Select(s => s.Trim()).Where(s => s != "").ToList(), "Sizes", "Size"));
                        }

                        if (!string.IsNullOrWhiteSpace(item.Color))
                        {
                            // Colours follow the same rule, so "Red, Blue" gives two Color
                            // children in that order.
                            eVariant.AppendChild(MakeVariantSizesElem(doc, item.Color.Split(',').Select(s => s.Trim()).Where(s => s != "").ToList(), "Colors", "Color"));
                        }

                        vPrice = MakeSimpleElem(doc, "Price", item.WebPrice.ToString());
                        vInventory = MakeSimpleElem(doc, "Inventory", item.WebQuantity.ToString());

                        eVariant.AppendChild(vPrice);
                        eVariant.AppendChild(vInventory);
                    }

                }
            }

            return eProduct;
        }

        private static XmlElement MakeOrderIsNewUpdateElem(XmlDocument doc, ASPDNSF_Order webOrder)
        {
            // The order number's ToString text is used as the Set element's ID, targeting that row
            // of the Orders table.
            var webOrderNumber = webOrder.OrderNumber.ToString();
            XmlElement elem = WelvoliaXmlBuilder.MakeSetElem(doc, "Orders", webOrderNumber);
            // The single child sets IsNew to False for that order row.
            XmlElement eIsNew = WelvoliaXmlBuilder.MakeSimpleElem(doc, "IsNew", "False");

            elem.AppendChild(eIsNew);

            return elem;
        }

        private static XmlElement MakeOrderShipUpdateElem(XmlDocument doc, ASPDNSF_Order webOrder)
        {
            var webOrderNumber = webOrder.OrderNumber.ToString();
            XmlElement elem = WelvoliaXmlBuilder.MakeSetElem(doc, "Orders", webOrderNumber);
            
            // ShippedOn and ShippingTrackingNumber are sent as element text, escaped but not
            // trimmed.
            XmlElement eShippedOn = WelvoliaXmlBuilder.MakeSimpleElem(doc, "ShippedOn", webOrder.ShippedOn);
            XmlElement eTrackNum = WelvoliaXmlBuilder.MakeSimpleElem(doc, "ShippingTrackingNumber", webOrder.ShippingTrackingNumber);

            elem.AppendChild(eShippedOn);
            elem.AppendChild(eTrackNum);

            return elem;
        }

        /// <summary>
        /// Marks one order as shipped, with the attributes in the order OrderNumber, Action,
        /// TrackingNumber. The tracking number is set directly and not trimmed, unlike in
        /// BuildMarkOrderAsShipped, and no carrier is sent.
        /// </summary>
        private static XmlElement MakeOrderShipElem(XmlDocument doc, ASPDNSF_Order webOrder)
        {
            var webOrderNumber = webOrder.OrderNumber.ToString();
            var elem = doc.CreateElement("OrderManagement");

            var attr1 = doc.CreateAttribute("OrderNumber");
            attr1.InnerText = webOrderNumber;
            elem.Attributes.Append(attr1);
            var attr2 = doc.CreateAttribute("Action");
            attr2.InnerText = "MarkAsShipped";
            elem.Attributes.Append(attr2);
            var attr3 = doc.CreateAttribute("TrackingNumber");
            attr3.InnerText = webOrder.ShippingTrackingNumber;
            elem.Attributes.Append(attr3);

            return elem;
        }

        /// <summary>
        /// Each shipping method becomes a Method element with Name, Id and GUID children in that
        /// order, all untrimmed text, for the list built by BuildWebShippingMethodXml.
        /// </summary>
        private static XmlElement MakeWebShippingMethodElem(XmlDocument doc, WELVOLIAWebShippingMethod vMethod)
        {
            XmlElement eMethod = doc.CreateElement("Method");

            XmlElement eName = MakeSimpleElem(doc, "Name", vMethod.Name);
            XmlElement eId = MakeSimpleElem(doc, "Id", vMethod.Id);
            XmlElement eGuid = MakeSimpleElem(doc, "GUID", vMethod.GUID);

            eMethod.AppendChild(eName);
            eMethod.AppendChild(eId);
            eMethod.AppendChild(eGuid);

            return eMethod;
        }
    }
}
