using BelvoRa.RNT.SOAP;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace AccountCreator.Service
{
    public class CustomFieldService
    {
        /// <summary>
        /// Lists every account custom field. ns comes from the attribute naming a custom-field
        /// group, and field from each attribute inside that group. Throws if the Account class or its
        /// custom-fields class is absent from the metadata.
        /// </summary>
        public static async Task<List<SimpleMeta>> GetAccountMeta()
        {
            MetaDataClass[] metaObjects = await Models.ViewModel.Instance.Context.SOAP.GetMetaDataAsync();
            List<SimpleMeta> fields = new List<SimpleMeta>();
            // Matches by type name and by a namespace containing the fixed text, so same-named
            // types in other namespaces are ignored.
            var acctClass = metaObjects.FirstOrDefault(o => o.Name.TypeName == "Account" && o.Name.Namespace.Contains("rightnow.com"));
            var acctCustomFieldClass = metaObjects.FirstOrDefault(o => o.Name.TypeName == "AccountCustomFields" && o.Name.Namespace.Contains("rightnow.com"));
            if (acctClass == null || acctCustomFieldClass == null)
            {
                throw new Exception("Failed to find account meta data.");
            }

            foreach (var column in acctCustomFieldClass.Attributes)
            {
                // Each group attribute links by MetaDataLink to another class whose attributes are
                // the actual fields.
                MetaDataClass cfMetaClass = metaObjects.FirstOrDefault(o => o.Name.TypeName == column.MetaDataLink && o.Name.Namespace.Contains("rightnow.com"));
                foreach(MetaDataAttribute cfAttribute in cfMetaClass.Attributes)
                {
                    fields.Add(new SimpleMeta() { field = cfAttribute.Name, type = cfAttribute.DataType, ns = column.Name});
                }
            }
            return fields;
        }

    }
}
