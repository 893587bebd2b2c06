using System.Xml;
using System.Xml.Serialization;

namespace EntityServices.WELVOLIA
{
    /// <summary>
    /// A web store category; BuildCategoryAddUpdate takes one but reads no field of it yet.
    /// </summary>
    public class WELVOLIAWebCategory
    {
    }

    /// <summary>
    /// A web store section (sub-category or department); BuildSectionAddUpdate reads no field of it yet.
    /// </summary>
    public class WELVOLIAWebSection
    {
    }

    /// <summary>
    /// One shipping method of the web store, written as Name, Id and GUID elements.
    /// </summary>
    public class WELVOLIAWebShippingMethod
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public string GUID { get; set; }
    }

    /// <summary>
    /// The storefront import service's reply document; its child elements and attributes are kept as
    /// they came.
    /// </summary>
    [XmlRoot("AspDotNetStorefrontImportResult")]
    public class AspDotNetStorefrontImportResult
    {
        [XmlAnyAttribute]
        public XmlAttribute[] Attributes { get; set; }

        [XmlAnyElement]
        public XmlElement[] Elements { get; set; }
    }
}
