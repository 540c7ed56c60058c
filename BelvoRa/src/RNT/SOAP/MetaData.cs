/*
 * Describes the classes that GetMetaData returns: each names an object type and lists its
 * attributes with their data types.
 */
using System;
using System.Xml.Serialization;

namespace BelvoRa.RNT.SOAP
{
    // The metadata (urn:metadata) that GetMetaData answers with.

    [XmlType(Namespace = "urn:metadata.ws.rightnow.com/v1_3")]
    public class MetaDataClass
    {
        [XmlElement(Order = 0)]
        public RNObjectType Name { get; set; }

        [XmlElement("Attributes", Order = 1)]
        public MetaDataAttribute[] Attributes { get; set; }
    }

    [XmlType(Namespace = "urn:metadata.ws.rightnow.com/v1_3")]
    public class MetaDataAttribute
    {
        [XmlElement(Order = 0)]
        public String Name { get; set; }

        [XmlElement(Order = 1)]
        public DataTypeEnum DataType { get; set; }

        /// <summary>
        /// Kept as the plain text that the service sends; nothing here follows it.
        /// </summary>
        [XmlElement(Order = 2)]
        public String MetaDataLink { get; set; }
    }
}
