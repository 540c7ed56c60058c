/*
 * Identifies an account custom field and its type; ToString gives the ns$field key that CSV
 * headers must match.
 */
using BelvoRa.RNT.SOAP;
using System;

namespace AccountCreator
{
    public class SimpleMeta
    {
        public String ns { get; set; }
        public String field { get; set; }
        public DataTypeEnum type { get; set; }
        public override string ToString()
        {
            return ns + '$' + field;
        }
    }
}
