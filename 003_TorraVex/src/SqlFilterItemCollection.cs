/*
 * A list of SqlFilterItem whose lookup returns the first item with an exactly matching FieldName,
 * or null if none matches.
 */
using System.Collections.Generic;

namespace TorraVex
{
    class SqlFilterItemCollection : List<SqlFilterItem>
    {
        public SqlFilterItem FindItemByFieldname(string Fieldname)
        {
            foreach (SqlFilterItem q in this)
            {
                if (q.FieldName == Fieldname)
                {
                    return q;
                }
            }
            return null;
        }
    }
}
