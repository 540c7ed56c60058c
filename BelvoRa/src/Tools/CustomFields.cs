/*
 * Reads and writes custom field values on SOAP record objects, which keep them in a nested shape:
 * a CustomFields object whose generic fields are packages, each package holding one object whose
 * generic fields carry the values. Both extension methods accept an optional "package$field" name,
 * use "c" as the package when there is no '$', and reach CustomFields by reflection.
 * GetCustomField walks that shape and returns the field's first data item or null. SetCustomField
 * builds a complete one-field package, merges it into whatever already exists, and writes the
 * object back. GetChoiceByType and CreateGenericField supply the element choice and the wrapped
 * value for that new field.
 */
using BelvoRa.RNT.SOAP;
using System;
using System.Linq;
using System.Reflection;

namespace BelvoRa.Tools
{
    public static class CustomFields
    {
        public static Object GetCustomField(this RNObject root, String fieldName)
        {
            Object o = null;
            String packageName = "c";
            // Only the first two parts of the split are used: "pkg$Status" gives package "pkg" and
            // field "Status".
            if (fieldName.Contains('$'))
            {
                string[] parts = fieldName.Split('$');
                packageName = parts[0];
                fieldName = parts[1];
            }

            GenericObject cf;
            try
            {
                // A record type without a CustomFields property makes GetProperty return null, so
                // GetValue throws and is rethrown as ArgumentException. A property of another type
                // yields null through the cast and is handled below.
                cf = root.GetType().GetProperty("CustomFields").GetValue(root, null) as GenericObject;
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Root RNObject does not contain a 'CustomFields' property", nameof(root), ex);
            }

            if (cf == null)
            {
                throw new Exception("Object doesn't contain custom fields, validate SOAP template");
            }

            // The package name match is case-sensitive, while the field match below lowercases
            // both sides.
            GenericField package = cf.GenericFields.FirstOrDefault(o1 => o1.name == packageName);
            // A missing or empty package throws. A package whose first item is not a GenericObject
            // skips the field search, and the method returns null.
            if (package != null && package.DataValue != null && package.DataValue.Items != null && package.DataValue.Items.Length > 0)
            {
                GenericObject items = package.DataValue.Items[0] as GenericObject;
                if (items != null)
                {
                    GenericField field = items.GenericFields.FirstOrDefault(o1 => o1.name.ToLower() == fieldName.ToLower());
                    if (field == null)
                    {
                        throw new Exception("Could not find custom field: " + packageName + "$" + fieldName);
                    }

                    // A field that exists but has no value returns null, the same as a field that
                    // holds null. For list types, only the single first item comes back.
                    if (field.DataValue != null && field.DataValue.Items != null && field.DataValue.Items.Length > 0) o = field.DataValue.Items[0];
                }
            }
            else
            {
                throw new Exception("Could not find custom field package: " + packageName);
            }

            return o;
        }

        public static void SetCustomField(this RNObject root, String fieldName, Object value, DataTypeEnum typeEnum)
        {
            // The item choice must agree with typeEnum, because the element name tells the
            // serializer which value element to write.
            ItemsChoiceType itemChoice = GetChoiceByType(typeEnum);
            Type t = root.GetType();
            String packageName = "c";
            if(fieldName.Contains('$'))
            {
                string[] parts = fieldName.Split('$');
                packageName = parts[0];
                fieldName = parts[1];
            }

            GenericObject cf;
            // Type names follow "<RecordType>CustomFields" for the outer object and that name plus
            // the package name for the package object. For example, Incident and package "c" give
            // IncidentCustomFields and IncidentCustomFieldsc.
            String cfContainer = t.Name + "CustomFields" + packageName; 
            String cfType = t.Name + "CustomFields"; 

            PropertyInfo cfp;
            try
            {
                // cfp is kept so that the result can be assigned back at the end. That is needed
                // when cf is replaced by a new object.
                cfp = root.GetType().GetProperty("CustomFields");
                cf = cfp.GetValue(root, null) as GenericObject;
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Root RNObject does not contain a 'CustomFields' property", nameof(root), ex);
            }
            // The value is first wrapped as a complete package holding one field, so each merge
            // branch below can reuse the whole package or just its inner field.
            GenericField field = new GenericField
            {
                name = packageName,
                dataType = DataTypeEnum.OBJECT,
                dataTypeSpecified = true,
                DataValue = new DataValue
                {
                    Items = new Object[]
                    {
                        new GenericObject
                        {
                            GenericFields = new GenericField[]
                            {
                                CreateGenericField(fieldName, typeEnum, itemChoice, value)
                            },
                            ObjectType = new RNObjectType { TypeName = cfContainer }
                        }
                    },
                    ItemsElementName = new ItemsChoiceType[]
                    {
                        ItemsChoiceType.ObjectValue
                    }
                }
            };

            // There are three outcomes: no packages at all gives a new CustomFields object; a
            // missing or empty package appends the whole new package; an existing package gets the
            // field added or its value replaced.
            if (cf != null && cf.GenericFields != null && cf.GenericFields.Count() > 0)
            {
                // The package lookup here ignores case, unlike the lookup in GetCustomField.
                GenericField pf = cf.GenericFields.FirstOrDefault(o => o.name.ToLower() == packageName.ToLower());
                if(pf == null || pf.DataValue == null || pf.DataValue.Items == null || pf.DataValue.Items.Length == 0)
                {
                    cf.GenericFields = cf.GenericFields.Concat(new[] { field }).ToArray();
                }
                else
                {
                    // The existing package's first item is taken to be a GenericObject. If it is
                    // not, the cast yields null and the member access throws.
                    GenericField cff = (pf.DataValue.Items[0] as GenericObject).GenericFields.FirstOrDefault(o => o.name.ToLower() == fieldName.ToLower());
                    if(cff == null)
                    {
                        (pf.DataValue.Items[0] as GenericObject).GenericFields = (pf.DataValue.Items[0] as GenericObject).GenericFields.Concat((field.DataValue.Items[0] as GenericObject).GenericFields).ToArray();
                    }
                    else
                    {
                        // Only DataValue is replaced, so the existing field keeps its name and
                        // dataType. A null DataValue from CreateGenericField clears the stored
                        // value.
                        cff.DataValue = (field.DataValue.Items[0] as GenericObject).GenericFields[0].DataValue;
                    }
                    
                }
                
            }
            else
            {
                cf = new GenericObject
                {
                    GenericFields = new[] { field },
                    ObjectType = new RNObjectType { TypeName = cfType }
                };
            }

            // The property is assigned in every case. The in-place branches already changed the
            // attached object, but the new-object branch would otherwise be lost.
            cfp.SetValue(root, cf, null);
        }

        /// <summary>
        /// Each listed data type maps to the element choice with the matching name. Any value not
        /// listed falls back to ObjectValue.
        /// </summary>
        static ItemsChoiceType GetChoiceByType(DataTypeEnum typeEnum)
        {
            ItemsChoiceType itemChoice = ItemsChoiceType.ObjectValue;
            switch (typeEnum)
            {
                case DataTypeEnum.BASE64_BINARY:
                    itemChoice = ItemsChoiceType.Base64BinaryValue;
                    break;
                case DataTypeEnum.BOOLEAN:
                    itemChoice = ItemsChoiceType.BooleanValue;
                    break;
                case DataTypeEnum.BOOLEAN_LIST:
                    itemChoice = ItemsChoiceType.BooleanValueList;
                    break;
                case DataTypeEnum.DATETIME:
                    itemChoice = ItemsChoiceType.DateTimeValue;
                    break;
                case DataTypeEnum.DATETIME_LIST:
                    itemChoice = ItemsChoiceType.DateTimeValueList;
                    break;
                case DataTypeEnum.DATE:
                    itemChoice = ItemsChoiceType.DateValue;
                    break;
                case DataTypeEnum.DATE_LIST:
                    itemChoice = ItemsChoiceType.DateValueList;
                    break;
                case DataTypeEnum.DECIMAL:
                    itemChoice = ItemsChoiceType.DecimalValue;
                    break;
                case DataTypeEnum.DECIMAL_LIST:
                    itemChoice = ItemsChoiceType.DecimalValueList;
                    break;
                case DataTypeEnum.ID:
                    itemChoice = ItemsChoiceType.IDValue;
                    break;
                case DataTypeEnum.ID_LIST:
                    itemChoice = ItemsChoiceType.IDValueList;
                    break;
                case DataTypeEnum.INTEGER:
                    itemChoice = ItemsChoiceType.IntegerValue;
                    break;
                case DataTypeEnum.INTEGER_LIST:
                    itemChoice = ItemsChoiceType.IntegerValueList;
                    break;
                case DataTypeEnum.LONG:
                    itemChoice = ItemsChoiceType.LongValue;
                    break;
                case DataTypeEnum.LONG_LIST:
                    itemChoice = ItemsChoiceType.LongValueList;
                    break;
                case DataTypeEnum.NAMED_ID:
                    itemChoice = ItemsChoiceType.NamedIDValue;
                    break;
                case DataTypeEnum.NAMED_ID_LIST:
                    itemChoice = ItemsChoiceType.NamedIDValueList;
                    break;
                case DataTypeEnum.NAMED_ID_DELTA_LIST:
                    itemChoice = ItemsChoiceType.NamedIDDeltaValueList;
                    break;
                case DataTypeEnum.NAMED_ID_HIERARCHY:
                    itemChoice = ItemsChoiceType.NamedIDHierarchyValue;
                    break;
                case DataTypeEnum.NAMED_ID_HIERARCHY_LIST:
                    itemChoice = ItemsChoiceType.NamedIDHierarchyValueList;
                    break;
                case DataTypeEnum.OBJECT:
                    itemChoice = ItemsChoiceType.ObjectValue;
                    break;
                case DataTypeEnum.OBJECT_LIST:
                    itemChoice = ItemsChoiceType.ObjectValueList;
                    break;
                case DataTypeEnum.STRING:
                    itemChoice = ItemsChoiceType.StringValue;
                    break;
                case DataTypeEnum.STRING_LIST:
                    itemChoice = ItemsChoiceType.StringValueList;
                    break;
            }

            return itemChoice;
        }

        /// <summary>
        /// NAMED_ID values are wrapped as a NamedID: an int or long sets the ID, a non-blank string
        /// sets the Name, and a blank string becomes null. Other NAMED_ID values, and all other
        /// types, pass through unchanged. The STRING cast throws for a non-string value.
        /// </summary>
        static GenericField CreateGenericField(String name, DataTypeEnum type, ItemsChoiceType valueType, Object value)
        {
            object o = value;
            if (type == DataTypeEnum.NAMED_ID)
            {
                if (value is Int32 || value is Int64)
                {
                    o = new NamedID
                    {
                        ID = new ID
                        {
                            id = value is Int32 ? (int)value : (long)value,
                            idSpecified = true
                        }
                    };
                }
                else if (value is String)
                {
                    if (String.IsNullOrWhiteSpace((string)value))
                    {
                        o = null;
                    }
                    else {
                        o = new NamedID
                        {
                            Name = (string)value
                        };
                    }
                }
            }
            else if(type == DataTypeEnum.STRING)
            {
                if((String)value == "")
                {
                    o = null;
                }
            }

            // A null value produces a field without a DataValue, which SetCustomField's replace
            // path uses to clear the field.
            return new GenericField
            {
                name = name,
                dataType = type,
                dataTypeSpecified = true,
                DataValue = o == null ? null : new DataValue
                {
                    Items = new Object[]
                    {
                        o
                    },
                    ItemsElementName = new ItemsChoiceType[]
                    {
                        valueType
                    }
                }
            };
        }
    }
}
