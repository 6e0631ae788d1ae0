/*
 * Turns two columns of a DataTable into a dictionary, converting each cell with
 * Convert.ChangeType; a duplicate key or a value ChangeType cannot convert throws.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TorraVex
{
    public static class GenericDB
    {
        public static Dictionary<T,T2> GetDictionaryFromDataTable<T,T2>(DataTable Tab,string IdField,string ValueField)
        {
            Dictionary<T, T2> d = new Dictionary<T, T2>();
            foreach (DataRow r in Tab.Rows)
            {
                d.Add((T)Convert.ChangeType(r[IdField],typeof(T)), (T2)Convert.ChangeType(r[ValueField],typeof(T2)));
            }
            return d;
        }
    }
}
