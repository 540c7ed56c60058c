/*
 * Declares the site's data types as XML-serializable classes. Each XmlType names the schema
 * namespace its type belongs to, and the Order attributes fix the element sequence that the
 * service's schema expects. Each bool property ending in Specified decides whether the
 * XmlSerializer writes its partner member at all.
 */
using System;
using System.Xml.Serialization;

namespace BelvoRa.RNT.SOAP
{
    // Data types of the site's SOAP service (urn:base, urn:objects and urn:generic), with the
    // members that the tools use.

    [XmlType(Namespace = "urn:base.ws.rightnow.com/v1_3")]
    [XmlInclude(typeof(Account))]
    [XmlInclude(typeof(GenericObject))]
    public abstract class RNObject
    {
        /// <summary>
        /// Base-class members are written before a derived class's own, so an account's ID comes
        /// before its Attributes.
        /// </summary>
        [XmlElement(Order = 0)]
        public ID ID { get; set; }
    }

    [XmlType(Namespace = "urn:base.ws.rightnow.com/v1_3")]
    public class ID
    {
        [XmlAttribute]
        public long id { get; set; }

        /// <summary>
        /// Must be true for the id attribute to be sent; if it is left false, the ID element goes
        /// out with no id.
        /// </summary>
        [XmlIgnore]
        public bool idSpecified { get; set; }
    }

    /// <summary>
    /// NamedIDHierarchy is included so that a hierarchy value in a NamedID slot is written with its
    /// own type.
    /// </summary>
    [XmlType(Namespace = "urn:base.ws.rightnow.com/v1_3")]
    [XmlInclude(typeof(NamedIDHierarchy))]
    public class NamedID
    {
        [XmlElement(Order = 0)]
        public ID ID { get; set; }

        [XmlElement(Order = 1)]
        public String Name { get; set; }
    }

    [XmlType(Namespace = "urn:base.ws.rightnow.com/v1_3")]
    public class NamedIDHierarchy : NamedID
    {
    }

    /// <summary>
    /// Member names are written as they stand, so their lower case must match what the service
    /// expects.
    /// </summary>
    [XmlType(Namespace = "urn:base.ws.rightnow.com/v1_3")]
    public enum ActionEnum
    {
        add,
        update,
        remove
    }

    [XmlType(Namespace = "urn:objects.ws.rightnow.com/v1_3")]
    public class Account : RNObject
    {
        [XmlElement(Order = 0)]
        public AccountOptions Attributes { get; set; }

        [XmlElement(Order = 1)]
        public NamedID Country { get; set; }

        [XmlElement(Order = 2)]
        public GenericObject CustomFields { get; set; }

        [XmlElement(Order = 3)]
        public String DisplayName { get; set; }

        /// <summary>
        /// Emails go out as an Emails element holding one EmailList element for each address.
        /// </summary>
        [XmlArray(Order = 4)]
        [XmlArrayItem("EmailList", IsNullable = false)]
        public Email[] Emails { get; set; }

        [XmlElement(Order = 5)]
        public String Login { get; set; }

        [XmlElement(Order = 6)]
        public NamedIDHierarchy Manager { get; set; }

        [XmlElement(Order = 7)]
        public PersonFullName Name { get; set; }

        /// <summary>
        /// Sent as plain element text inside the message body.
        /// </summary>
        [XmlElement(Order = 8)]
        public String NewPassword { get; set; }

        [XmlArray(Order = 9)]
        [XmlArrayItem("PhoneList", IsNullable = false)]
        public Phone[] Phones { get; set; }

        [XmlElement(Order = 10)]
        public NamedID Profile { get; set; }

        [XmlElement(Order = 11)]
        public NamedID StaffGroup { get; set; }
    }

    [XmlType(Namespace = "urn:objects.ws.rightnow.com/v1_3")]
    public class AccountOptions
    {
        [XmlElement(Order = 0)]
        public bool ForcePasswordChange { get; set; }

        /// <summary>
        /// Unless this is set to true, ForcePasswordChange is left out even when its value is true.
        /// </summary>
        [XmlIgnore]
        public bool ForcePasswordChangeSpecified { get; set; }

        [XmlElement(Order = 1)]
        public bool PasswordNeverExpires { get; set; }

        [XmlIgnore]
        public bool PasswordNeverExpiresSpecified { get; set; }
    }

    [XmlType(Namespace = "urn:objects.ws.rightnow.com/v1_3")]
    public class PersonFullName
    {
        [XmlElement(Order = 0)]
        public String First { get; set; }

        [XmlElement(Order = 1)]
        public String Last { get; set; }
    }

    [XmlType(Namespace = "urn:objects.ws.rightnow.com/v1_3")]
    public class Email
    {
        [XmlElement(Order = 0)]
        public String Address { get; set; }

        [XmlElement(Order = 1)]
        public NamedID AddressType { get; set; }

        [XmlAttribute]
        public ActionEnum action { get; set; }

        /// <summary>
        /// Set this to true to send action, for example add; false leaves the attribute out.
        /// </summary>
        [XmlIgnore]
        public bool actionSpecified { get; set; }
    }

    [XmlType(Namespace = "urn:objects.ws.rightnow.com/v1_3")]
    public class Phone
    {
        [XmlElement(Order = 0)]
        public String Number { get; set; }

        [XmlElement(Order = 1)]
        public NamedID PhoneType { get; set; }

        [XmlAttribute]
        public ActionEnum action { get; set; }

        [XmlIgnore]
        public bool actionSpecified { get; set; }
    }
}
