/*
 * Holds one account row, filled from a CSV through AccountMap's column order or edited in the
 * view, and raises PropertyChanged on every property set so bound controls refresh. The explicit
 * conversion to Account builds the SOAP object. Required fields are copied directly, and the
 * optional ones (display name, email, phone, manager, password) are added only when they carry a
 * value. Each custom field's text is parsed according to its SimpleMeta type before it is set on
 * the account. Status starts as "New" and, together with ErrorOccured and CX_ID, is rewritten by
 * the upload and error services to report each record's outcome.
 */
using CsvHelper.Configuration;
using BelvoRa.RNT.SOAP;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AccountCreator
{
    public class AcctImportRecord : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// CustomFields starts as an empty dictionary rather than null, so the conversion's loop
        /// and the CSV reader's Add calls both work on records that had no custom columns.
        /// </summary>
        public AcctImportRecord()
        {
            this.CustomFields = new Dictionary<SimpleMeta, string>();
            this.Status = "New";
        }

        string _login;
        [System.ComponentModel.DisplayName("Login *")]
        public string Login
        {
            get { return _login; }
            set { _login = value; NotifyPropertyChanged(); }
        }

        string _firstName;
        [System.ComponentModel.DisplayName("First Name *")]
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; NotifyPropertyChanged(); }
        }

        string _lastName;
        [System.ComponentModel.DisplayName("Last Name *")]
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; NotifyPropertyChanged(); }
        }

        long _profileID;
        [System.ComponentModel.DisplayName("ProfileID *")]
        public long ProfileID
        {
            get { return _profileID; }
            set { _profileID = value; NotifyPropertyChanged(); }
        }

        long _groupID;
        [System.ComponentModel.DisplayName("GroupID *")]
        public long GroupID
        {
            get { return _groupID; }
            set { _groupID = value; NotifyPropertyChanged(); }
        }
        string _displayName;
        [System.ComponentModel.DisplayName("Display Name")]
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; NotifyPropertyChanged(); }
        }

        string _Email;
        public string Email
        {
            get { return _Email; }
            set { _Email = value; NotifyPropertyChanged(); }
        }

        string _Phone;
        public string Phone
        {
            get { return _Phone; }
            set { _Phone = value; NotifyPropertyChanged(); }
        }

        int? _ManagerID;
        [System.ComponentModel.DisplayName("Manager ID")]
        public int? ManagerID
        {
            get { return _ManagerID; }
            set { _ManagerID = value; NotifyPropertyChanged(); }
        }

        string _Password;
        public string Password
        {
            get { return _Password; }
            set { _Password = value; NotifyPropertyChanged(); }
        }

        /// <summary>
        /// These field initialisers give ForcePasswordChange true, PasswordNeverExpires false and
        /// CountryID 1 for a new record. If a value is later set to null, the conversion falls back
        /// to false, false and 1 instead, so a null ForcePasswordChange does not keep the true
        /// default.
        /// </summary>
        bool? _ForcePasswordChange = true;
        [System.ComponentModel.DisplayName("Forece Password Change")]
        public bool? ForcePasswordChange
        {
            get { return _ForcePasswordChange; }
            set { _ForcePasswordChange = value; NotifyPropertyChanged(); }
        }

        bool? _PasswordNeverExpires = false;
        [System.ComponentModel.DisplayName("Password Never Expires")]
        public bool? PasswordNeverExpires
        {
            get { return _PasswordNeverExpires; }
            set { _PasswordNeverExpires = value; NotifyPropertyChanged(); }
        }

        long? _CountryID = 1;
        [System.ComponentModel.DisplayName("Country ID")]
        public long? CountryID
        {
            get { return _CountryID; }
            set { _CountryID = value; NotifyPropertyChanged(); }
        }

        /// <summary>
        /// SimpleMeta overrides only ToString, so keys compare by reference. Two SimpleMeta objects
        /// with the same ns and field are therefore different keys, while adding the same object
        /// twice throws.
        /// </summary>
        Dictionary<SimpleMeta, String> _CustomFields;
        public Dictionary<SimpleMeta, String> CustomFields
        {
            get { return _CustomFields; }
            set { _CustomFields = value; NotifyPropertyChanged(); }
        }

        /// <summary>
        /// Receives the id returned by SaveAsync after a successful upload, and stays 0 until then.
        /// </summary>
        int _CX_ID;
        [System.ComponentModel.DisplayName("CX ID")]
        public int CX_ID
        {
            get { return _CX_ID; }
            set { _CX_ID = value; NotifyPropertyChanged(); }
        }

        string _Status;
        public string Status
        {
            get { return _Status; }
            set { _Status = value; NotifyPropertyChanged(); }
        }

        /// <summary>
        /// LogException sets this to true when a record is passed to it, and ImportRecords resets
        /// it to false after a successful save.
        /// </summary>
        bool _ErrorOccured;
        [System.ComponentModel.DisplayName("Has Error")]
        public bool ErrorOccured
        {
            get { return _ErrorOccured; }
            set { _ErrorOccured = value; NotifyPropertyChanged(); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter raises the event
        /// for itself without a string literal.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit conversion used by ImportRecords just before SaveAsync. It throws if a custom
        /// field cannot be converted.
        /// </summary>
        public static explicit operator Account(AcctImportRecord parsedObj)
        {
            // Each Specified flag is set true next to its value, following the XmlSerializer
            // pattern in which a false flag leaves that value out of the request.
            var acc = new Account()
            {
                Login = parsedObj.Login,
                Name = new PersonFullName() { First = parsedObj.FirstName, Last = parsedObj.LastName },
                Profile = new NamedID() { ID = new ID() { id = parsedObj.ProfileID, idSpecified = true } },
                StaffGroup = new NamedID() { ID = new ID() { id = parsedObj.GroupID, idSpecified = true } },
                Attributes = new AccountOptions()
                {
                    ForcePasswordChange = parsedObj.ForcePasswordChange ?? false,
                    ForcePasswordChangeSpecified = true,
                    PasswordNeverExpires = parsedObj.PasswordNeverExpires ?? false,
                    PasswordNeverExpiresSpecified = true
                    
                },
                Country = new NamedID() { ID = new ID() { id = parsedObj.CountryID ?? 1, idSpecified = true } }

            };
            // A blank display name falls back to first and last name joined by a space: "Ann" and
            // "Lee" give "Ann Lee", and if both are null the result is a single space.
            if (!string.IsNullOrWhiteSpace(parsedObj.DisplayName))
            {
                acc.DisplayName = parsedObj.DisplayName;
            }
            else
            {
                acc.DisplayName = parsedObj.FirstName + " " + parsedObj.LastName;
            }

            if (!string.IsNullOrWhiteSpace(parsedObj.Email))
            {
                // Adds at most one email, with action add and address type id 0.
                acc.Emails = new Email[1]
                {
                    new Email
                    {
                        action = ActionEnum.add, actionSpecified=true,
                        Address = parsedObj.Email, AddressType = new NamedID { ID = new ID { id = 0, idSpecified = true } }
                    }
                };
            }
            if (!string.IsNullOrWhiteSpace(parsedObj.Phone))
            {
                acc.Phones = new Phone[1]
                {
                    new Phone
                    {
                        action = ActionEnum.add, actionSpecified=true,
                        Number = parsedObj.Phone, PhoneType = new NamedID { ID = new ID { id = 0, idSpecified = true } }
                    }
                };
            }
            // A null, zero or negative manager id leaves Manager unset.
            if (parsedObj.ManagerID != null && parsedObj.ManagerID > 0)
            {
                acc.Manager = new NamedIDHierarchy
                {
                    ID = new ID()
                    {
                        id = (long)parsedObj.ManagerID,
                        idSpecified = true
                    }
                };
            }
            // The password is sent only when it is non-blank; otherwise NewPassword stays unset.
            if (!string.IsNullOrWhiteSpace(parsedObj.Password))
            {
                acc.NewPassword = parsedObj.Password;
            }
            // The field name comes from ToString, so it has the form "ns$field", and it is passed
            // with the metadata type to SetCustomField.
            foreach (SimpleMeta meta in parsedObj.CustomFields.Keys)
            {
                String val = parsedObj.CustomFields[meta];
                String name = meta.ToString();
                try
                {
                    object cfVal = null;
                    // A null or empty cell skips parsing, and cfVal reaches SetCustomField as
                    // null.
                    if (!string.IsNullOrEmpty(val))
                    {
                        switch (meta.type)
                        {
                            case DataTypeEnum.BOOLEAN:
                                cfVal = bool.Parse(val);
                                break;
                            // Both date types are parsed with the current culture and converted to
                            // UTC. A value with no zone, such as "2020-01-31 09:00", is treated as
                            // local time before conversion.
                            case DataTypeEnum.DATE:
                            case DataTypeEnum.DATETIME:
                                cfVal = DateTime.Parse(val).ToUniversalTime();
                                break;
                            // ID and NAMED_ID values are parsed as int, so text outside the int
                            // range throws here and surfaces as the parse error below.
                            case DataTypeEnum.ID:
                                int idVal = int.Parse(val);
                                cfVal = new ID() { id = idVal, idSpecified = true };
                                break;
                            case DataTypeEnum.INTEGER:
                                cfVal = int.Parse(val);
                                break;
                            case DataTypeEnum.NAMED_ID:
                                int namedIdVal = int.Parse(val);
                                cfVal = new NamedID() { ID = new ID() { id = namedIdVal, idSpecified = true } };
                                break;
                            case DataTypeEnum.STRING:
                                cfVal = val;
                                break;
                            default:
                                // This exception is caught a few lines down and replaced, so
                                // callers see the "Can't parse" message rather than this one.
                                throw new Exception("Unhandled Custom Field Type: " + meta.type + " for " + name);
                        }
                    }
                    BelvoRa.Tools.CustomFields.SetCustomField(acc, name, cfVal, meta.type);
                }
                catch(Exception)
                {
                    // Any failure in the block, whether from parsing, an unknown type or
                    // SetCustomField, becomes one exception naming the raw value and the ns$field
                    // key. The original exception is not attached as the inner exception.
                    throw new Exception("Can't parse custom field value " + val + " for " + meta);
                }
            }
            return acc;
        }

    }

    /// <summary>
    /// Maps CSV columns by position, not by header text, so the first 13 columns must come in
    /// exactly this order (Login at 0 through CountryID at 12). Custom columns after them are read
    /// by header name in OpenTemplateData.
    /// </summary>
    public class AccountMap : ClassMap<AcctImportRecord>
    {
        public AccountMap()
        {
            // The post-increment hands out indexes 0, 1, 2 and so on, so reordering these lines
            // changes which column each property reads.
            int index = 0;
            this.Map(m => m.Login).Index(index++);
            this.Map(m => m.FirstName).Index(index++);
            this.Map(m => m.LastName).Index(index++);
            this.Map(m => m.ProfileID).Index(index++);
            this.Map(m => m.GroupID).Index(index++);
            this.Map(m => m.DisplayName).Index(index++);
            this.Map(m => m.Email).Index(index++);
            this.Map(m => m.Phone).Index(index++);
            this.Map(m => m.ManagerID).Index(index++);
            this.Map(m => m.Password).Index(index++);
            this.Map(m => m.ForcePasswordChange).Index(index++);
            this.Map(m => m.PasswordNeverExpires).Index(index++);
            this.Map(m => m.CountryID).Index(index++);

        }
    }


}
