/*
 * A list of SqlDataItem that returns the first item whose column name matches exactly, or null
 * when none does.
 */
using System.Collections.Generic;

namespace TorraVex
{
    public class SqlDataItemCollection : System.Collections.Generic.List<SqlDataItem>
    {

        public SqlDataItem FindItemByFieldname(string Fieldname)
        {
            foreach (SqlDataItem I in this)
                if (I.Column.ColumnName == Fieldname)
                    return I;

            return null;
        }
    }


}
