/*
 * Declares the generic shapes that the service uses for custom fields. A GenericObject names its
 * type and holds GenericField entries. Each entry has a name, an optional data type and a
 * DataValue whose content is one typed element, chosen when the message is written.
 */
using System;
using System.Xml.Serialization;

namespace BelvoRa.RNT.SOAP
{
    // The generic object model (urn:generic) that carries custom fields.

    [XmlType(Namespace = "urn:generic.ws.rightnow.com/v1_3")]
    public class GenericObject : RNObject
    {
        [XmlElement(Order = 0)]
        public RNObjectType ObjectType { get; set; }

        /// <summary>
        /// Fields are written as repeated GenericFields elements with no wrapping element.
        /// </summary>
        [XmlElement("GenericFields", Order = 1)]
        public GenericField[] GenericFields { get; set; }
    }

    [XmlType(Namespace = "urn:generic.ws.rightnow.com/v1_3")]
    public class RNObjectType
    {
        [XmlElement(Order = 0)]
        public String Namespace { get; set; }

        [XmlElement(Order = 1)]
        public String TypeName { get; set; }
    }

    [XmlType(Namespace = "urn:generic.ws.rightnow.com/v1_3")]
    public class GenericField
    {
        public DataValue DataValue { get; set; }

        [XmlAttribute]
        public String name { get; set; }

        [XmlAttribute]
        public DataTypeEnum dataType { get; set; }

        /// <summary>
        /// Only when this is true is dataType written as an attribute.
        /// </summary>
        [XmlIgnore]
        public bool dataTypeSpecified { get; set; }
    }

    [XmlType(Namespace = "urn:generic.ws.rightnow.com/v1_3")]
    public class DataValue
    {
        /// <summary>
        /// Items and ItemsElementName are read as parallel arrays: the element name at each index
        /// picks how the item at that index is written. For example, Items holding 5 with
        /// ItemsElementName holding IntegerValue writes an IntegerValue element containing 5.
        /// DateTimeValue and DateValue both take a DateTime, and DateValue writes only the date.
        /// </summary>
        [XmlElement("BooleanValue", typeof(bool))]
        [XmlElement("DateTimeValue", typeof(DateTime))]
        [XmlElement("DateValue", typeof(DateTime), DataType = "date")]
        [XmlElement("IDValue", typeof(ID))]
        [XmlElement("IntegerValue", typeof(int))]
        [XmlElement("NamedIDValue", typeof(NamedID))]
        [XmlElement("ObjectValue", typeof(GenericObject))]
        [XmlElement("StringValue", typeof(String))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public Object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }
    }

    /// <summary>
    /// Member names must match the element names on DataValue.Items, because the serializer picks
    /// an element by the chosen member's name.
    /// </summary>
    [XmlType(Namespace = "urn:generic.ws.rightnow.com/v1_3", IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        Base64BinaryValue,
        BooleanValue,
        BooleanValueList,
        DateTimeValue,
        DateTimeValueList,
        DateValue,
        DateValueList,
        DecimalValue,
        DecimalValueList,
        IDValue,
        IDValueList,
        IntegerValue,
        IntegerValueList,
        LongValue,
        LongValueList,
        NamedIDDeltaValueList,
        NamedIDHierarchyValue,
        NamedIDHierarchyValueList,
        NamedIDValue,
        NamedIDValueList,
        ObjectValue,
        ObjectValueList,
        StringValue,
        StringValueList,
    }

    /// <summary>
    /// Member names are the text written in GenericField.dataType and read in
    /// MetaDataAttribute.DataType.
    /// </summary>
    [XmlType(Namespace = "urn:generic.ws.rightnow.com/v1_3")]
    public enum DataTypeEnum
    {
        BASE64_BINARY,
        BOOLEAN,
        BOOLEAN_LIST,
        DATE,
        DATE_LIST,
        DATETIME,
        DATETIME_LIST,
        DECIMAL,
        DECIMAL_LIST,
        ID,
        ID_LIST,
        INTEGER,
        INTEGER_LIST,
        LONG,
        LONG_LIST,
        NAMED_ID,
        NAMED_ID_HIERARCHY,
        NAMED_ID_HIERARCHY_LIST,
        NAMED_ID_LIST,
        NAMED_ID_DELTA_LIST,
        OBJECT,
        OBJECT_LIST,
        STRING,
        STRING_LIST,
    }
}
