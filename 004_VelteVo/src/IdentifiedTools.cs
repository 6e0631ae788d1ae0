/*
 * Helpers that fill a ComboBox with IdentifiedItem<int> entries built from a DataTable, and later
 * find or select an entry by its integer id. FillComboWithIdentifiedIds is the usual first step.
 * FindIDEntry and SelectID then scan the box items in order and skip any item that is not an
 * IdentifiedItem<int>, so mixed item lists are tolerated.
 */
using System;
using System.Windows.Forms;
using System.Data;

using TorraVex;

namespace VelteVo
{   
    public static class IdentifiedTools
    {
        public static void FillComboWithIdentifiedIds(ComboBox Box,DataTable Tab, string DisplayField,string IDField)
        {
            // BeginUpdate and EndUpdate suppress repainting while the old items are cleared and
            // each row is added.
            Box.BeginUpdate();
            Box.Items.Clear();

            foreach (DataRow row in Tab.Rows)
            {
                // Each row becomes one item holding the display column's text and the id column
                // converted with Convert.ToInt32, which throws on DBNull or non-numeric ids.
                Box.Items.Add(new IdentifiedItem<int>(row[DisplayField].ToString(),Convert.ToInt32(row[IDField])));
            }

            Box.EndUpdate();
        }

        /// <summary>
        /// Prüft ob Box (Combobox) eine Liste mehrerer 'IdentifiedItem<int>' enthält, 
        /// wenn ja wird das Item mit der id <ID> zurückgegeben sonst null
        /// </summary>
        /// <param name="Box"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static IdentifiedItem<int> FindIDEntry(ComboBox Box, int ID)
        {
            foreach (Object item in Box.Items)
            {
                if (item is IdentifiedItem<int>)
                {
                    // The first match wins, so with duplicate ids the earlier item is returned.
                    if (((IdentifiedItem<int>)item).Value == ID)
                    {
                        return (IdentifiedItem<int>)item; 
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Prüft ob die übergebene ComboBox IdentifiedItems hat, wenn ja wir versucht
        /// das Item mit der übergebenen ID anzuklicken. Wenn das Item gefunden wurde,
        /// ist der Rückgabewert true, sonst false
        /// 
        /// </summary>
        /// <param name="Box"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static bool SelectID(ComboBox Box, int ID)
        {
            for (int i=0; i<Box.Items.Count; i++)
            {
                Object item = Box.Items[i];
                if (item is IdentifiedItem<int>)
                {
                    if (((IdentifiedItem<int>)item).Value == ID)
                    {
                        // Setting SelectedIndex raises the box's SelectedIndexChanged event. When
                        // no item matches, the current selection is left unchanged and false is
                        // returned.
                        Box.SelectedIndex = i; 
                        return true;
                    }
                }
            }

            return false;
        }
    }   
}
