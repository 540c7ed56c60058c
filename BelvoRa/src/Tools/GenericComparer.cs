using System;
using System.Collections.Generic;
using System.Reflection;

namespace BelvoRa.Tools
{
    /// <summary>
    /// Orders objects by a property named at construction, for example when sorting a list of
    /// records by a chosen column.
    /// </summary>
    public class GenericComparer : IComparer<Object>
    {
        String property = "";
        public GenericComparer(String property)
        {
            this.property = property;
        }

        public int Compare(object x, object y)
        {
            try
            {
                // Each side's property is read from its own type, so objects of different
                // classes that share the property can be ordered together.
                PropertyInfo prop = x.GetType().GetProperty(property);
                PropertyInfo yProp = y.GetType().GetProperty(property);
                // Enums are compared by their names, not their numeric values.
                if (prop.PropertyType.IsEnum)
                {
                    string xV = prop.GetValue(x, null).ToString();
                    string yV = yProp.GetValue(y, null).ToString();

                    return String.Compare(xV, yV);
                }

                // A null value orders before any other; a value that is not comparable throws.
                return Comparer<Object>.Default.Compare(prop.GetValue(x, null), yProp.GetValue(y, null));
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Cannot order by property '" + property + "'", ex);
            }
        }
    }
}
