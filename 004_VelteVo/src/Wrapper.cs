/*
 * Binds WinForms controls to database fields: each DataCtrlItem pairs one control with a field
 * name, a display name, a null rule and, for combo boxes, a rule for where the value comes from.
 * DataSetValue loads a stored value into the control, DataCheckValue tests whether the current
 * input is acceptable, and DataGetValue turns the input into a SQL literal such as a quoted
 * string, a number or NULL. RegisterEvents forwards the control's own change event to
 * ValueChanged. For NativeItem, all three calls are passed to a control that implements
 * IDataCtrlWrapperItem itself.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using TorraVex;

namespace VelteVo
{
    #region //#### DataCtrlItem-Collection
    /// <summary>
    /// A plain list of DataCtrlItem with no added members.
    /// </summary>
    public class DataCtrlItemCollection : List<DataCtrlItem>
    { 
    }
    #endregion

    #region //#### DataCtrlItem (Datenelemente, die bearbeitet werden

    public class DataCtrlItem : IDataCtrlWrapperItem
    {
        /// <summary>
        /// Typ decides which control type Ctrl is cast to in every method, so the two must match or
        /// the cast throws InvalidCastException.
        /// </summary>
        public Control Ctrl;
        public DataCtrlItemType Typ;
        public string FieldName;
        public string DisplayName;
        /// <summary>
        /// CanNull lets empty input be written as NULL and lets empty TextBox, IntBox and ComboBox
        /// input pass DataCheckValue.
        /// </summary>
        public bool CanNull;
        public DataCtrlComboBoxValueSource ComboBoxSource; 

        public DataCtrlItem(Control Ctrl,DataCtrlItemType Typ,string FieldName,string DisplayName, bool CanNull, DataCtrlComboBoxValueSource ComboBoxSource)
        {
            this.Ctrl = Ctrl;
            this.Typ = Typ;
            this.FieldName = FieldName;
            this.DisplayName = DisplayName;
            this.CanNull = CanNull;
            this.ComboBoxSource = ComboBoxSource;
        }

        /// <summary>
        /// Registriert das ValueChanged Event, falls vorhanden
        /// </summary>
        internal void RegisterEvents()
        {
            // Call this after handlers are attached to ValueChanged: it adds the delegate that
            // ValueChanged holds at this moment, so handlers added later are not reached. Label
            // has no case, so a Label item never forwards changes.
            switch (Typ)
            {
                case DataCtrlItemType.NativeItem: ((IDataCtrlWrapperItem)Ctrl).ValueChanged += ValueChanged; break;
                case DataCtrlItemType.TextBox: ((TextBox)Ctrl).TextChanged += ValueChanged; break;
                case DataCtrlItemType.IntBox: ((TextBox)Ctrl).TextChanged += ValueChanged; break;
                case DataCtrlItemType.NumericUpDown: ((NumericUpDown)Ctrl).ValueChanged += ValueChanged; break;
                case DataCtrlItemType.Date: ((DateTimePicker)Ctrl).ValueChanged += ValueChanged; break;
                case DataCtrlItemType.CheckBox: ((CheckBox)Ctrl).CheckedChanged += ValueChanged; break;
                case DataCtrlItemType.ComboBox: ((ComboBox)Ctrl).SelectedIndexChanged += ValueChanged; break;
                case DataCtrlItemType.StringTimeMask: ((MaskedTextBox)Ctrl).TextChanged += ValueChanged; break; 
            }         
        }

        /// <summary>
        /// Holt den Wert aus der DataCtrlItem-Komponente
        /// </summary>
        /// <returns></returns>
        public string DataGetValue()
        {
            // Results are SQL literals ready to be put into a statement: strings are quoted after
            // passing through SqlTools.DBCompatible, and empty nullable input becomes the word
            // NULL.
            string value = "";

            switch (Typ)
            {
                case DataCtrlItemType.NativeItem:

                    value = ((IDataCtrlWrapperItem)Ctrl).DataGetValue();

                    // NativeItem values are returned as the control produced them, without
                    // quoting; only an empty value with CanNull becomes NULL.
                    if (CanNull && value.Length == 0) 
                    {
                        return "NULL";
                    }
                    else
                    {
                        return value;
                    }

                case DataCtrlItemType.Label:

                    // Labels contribute an empty string, not a value.
                    return "";

                case DataCtrlItemType.TextBox:

                    value = ((TextBox)Ctrl).Text;

                    if (CanNull && value.Length==0)
                    {
                        return "NULL";
                    }
                    else
                    {
                        return "'"+SqlTools.DBCompatible(value)+"'";
                    }

                case DataCtrlItemType.IntBox:
                    value = ((TextBox)Ctrl).Text;

                    if (CanNull && value.Length == 0)
                    {
                        return "NULL";
                    }
                    else
                    {
                        // The text is converted with Conv.ToInt32, and the number is still wrapped
                        // in quotes.
                        return "'" + Conv.ToInt32(value) + "'";
                    }

                case DataCtrlItemType.NumericUpDown:
                    // The decimal is formatted with the current culture and quoted without further
                    // processing.
                    return "'"+((NumericUpDown)Ctrl).Value + "'";

                case DataCtrlItemType.Date:
                    DateTime datetime = ((DateTimePicker)Ctrl).Value;
                    return "'"+Conv.DateTimeToDB(datetime)+"'";

                case DataCtrlItemType.CheckBox:
                    // CheckBox returns Conv.BoolToDB's result without quotes.
                    return Conv.BoolToDB(((CheckBox)Ctrl).Checked);

                case DataCtrlItemType.ComboBox:

                    ComboBox Box = (ComboBox)Ctrl;

                    // With no selection, the result is NULL when CanNull is set, else -1, whatever
                    // the ComboBoxSource.
                    if (Box.SelectedIndex < 0)
                    {
                        if (CanNull)
                        {
                            return "NULL";
                        }
                        else
                        {
                            return "-1";
                        }
                    }

                    // Index and IdentifiedStringWithID give unquoted numbers, Text gives a quoted
                    // string, and GetValueFunction returns the item's GetValue result as it is.
                    // For example, a selected IdentifiedItem<int> with Value 7 yields 7.
                    switch (ComboBoxSource)
                    {
                        case DataCtrlComboBoxValueSource.Index:
                            return Box.SelectedIndex.ToString();
                        case DataCtrlComboBoxValueSource.Text:
                            return "'"+SqlTools.DBCompatible(Box.Text)+"'";
                        case DataCtrlComboBoxValueSource.GetValueFunction:
                            return ((IDataCtrlWrapperComboBoxSource)Box.SelectedItem).GetValue();

                        case DataCtrlComboBoxValueSource.IdentifiedStringWithID:
                            return ((IdentifiedItem<int>)Box.SelectedItem).Value.ToString();
                    }

                    // A ComboBoxSource without a case falls out of the switch and reaches the
                    // empty-string return at the end.
                    break;

                case DataCtrlItemType.StringTimeMask:
                    value = ((MaskedTextBox)Ctrl).Text;
                    // Colons are removed from the mask text, so 12:30 becomes 1230 before it is
                    // quoted.
                    value = value.Replace(":","");
                    return "'"+SqlTools.DBCompatible(value)+"'";

                default: throw new Exception("Komponente nicht im Wrapper behandelt: "+Typ.ToString());
            }

            return "";
        }

        /// <summary>
        /// Setzt den Wert der Komponente
        /// </summary>
        /// <param name="Value"></param>
        public void DataSetValue(object Value)
        {
            switch (Typ)
            {
                case DataCtrlItemType.NativeItem:
                    
                    ((IDataCtrlWrapperItem)Ctrl).DataSetValue(Value);
                    return;

                case DataCtrlItemType.Label:

                    ((Label)Ctrl).Text = Conv.ToString(Value);
                    return;

                case DataCtrlItemType.TextBox:
                    ((TextBox)Ctrl).Text = Conv.ToString(Value);
                    return;

                case DataCtrlItemType.IntBox:

                    ((TextBox)Ctrl).Text = Conv.ToInt32(Value).ToString();
                    return;

                // The value is converted to an integer before assignment; NumericUpDown throws
                // ArgumentOutOfRangeException if it lies outside Minimum to Maximum.
                case DataCtrlItemType.NumericUpDown:

                   ((NumericUpDown)Ctrl).Value = Conv.ToInt32(Value);

                    return;

                case DataCtrlItemType.Date:

                    // Conv.DBToDateTime is first tried with false, and if that yields no value the
                    // call is repeated with its default argument; d.Value throws if that also
                    // returns null.
                    DateTime? d=Conv.DBToDateTime(Value,false);

                    if (!d.HasValue)
                    {
                        d = Conv.DBToDateTime(Value);
                    }

                    ((DateTimePicker)Ctrl).Value = d.Value;

                    return;

                case DataCtrlItemType.CheckBox:

                    ((CheckBox)Ctrl).Checked = Conv.ToBool(Value);

                    return;

                case DataCtrlItemType.ComboBox:

                    ComboBox Box = (ComboBox)Ctrl;

                    switch (ComboBoxSource)
                    {
                        // Value is taken as the item position, and values at or beyond Items.Count
                        // leave the selection unchanged. -1 passes the check and clears the
                        // selection.
                        case DataCtrlComboBoxValueSource.Index:

                            int ID = Convert.ToInt32(Value);

                            if (Box.Items.Count > ID)
                            {
                                Box.SelectedIndex = ID;
                                return;
                            }

                            break;

                        case DataCtrlComboBoxValueSource.Text:

                            try
                            {
                                // FindStringExact returns -1 when no item matches, which clears
                                // the selection; any exception from the assignment is swallowed.
                                Box.SelectedIndex = Box.FindStringExact(Value.ToString());
                                
                            }
                            catch {}
                            
                            break;

                        case DataCtrlComboBoxValueSource.GetValueFunction:

                            //Alle Items durchgehen und versuchen das gewünschte mit der ID zu finden
                            foreach (IDataCtrlWrapperComboBoxSource item in Box.Items)
                            {
                                if (item.GetValue() == Value.ToString())
                                {
                                    Box.SelectedItem = item;
                                    break;
                                }
                            }

                            break;

                        case DataCtrlComboBoxValueSource.IdentifiedStringWithID:


                            // DBNull clears the selection and is handled before Convert.ToInt32,
                            // which would throw on it.
                            if (Value == DBNull.Value)
                            {
                                Box.SelectedIndex = -1;
                                break;
                            }

                            int id = Convert.ToInt32(Value);

                            //Alle Items durchgehen und versuchen das gewünschte mit der ID zu finden
                            foreach (IdentifiedItem<int> item in Box.Items)
                            {
                                if (item.Value == id)
                                {
                                    Box.SelectedItem = item;
                                    break;
                                }
                            }

                            break;
                    }

                    break;

                // Value is written back unchanged, while DataGetValue removes the colons when
                // reading.
                case DataCtrlItemType.StringTimeMask:
                    ((MaskedTextBox)Ctrl).Text = Value.ToString();
                    return;
              
                default: throw new Exception("Komponente nicht im Wrapper behandelt: " + Typ.ToString());
            }
        }

        /// <summary>
        /// Returns whether the current input may be saved: Label, Date, CheckBox and StringTimeMask
        /// always pass, NativeItem asks the control, and the other types follow CanNull and format
        /// checks.
        /// </summary>
        public bool DataCheckValue()
        {
            switch (Typ)
            {
                case DataCtrlItemType.NativeItem:
                    
                    return ((IDataCtrlWrapperItem)Ctrl).DataCheckValue();
                   
                case DataCtrlItemType.Label:
                    return true;

                case DataCtrlItemType.TextBox:
                    if (CanNull) return true;
                    return ((TextBox)Ctrl).Text.Length > 0;

                // Non-empty text must pass Conv.IsInt32 even when CanNull is set; empty text
                // passes only with CanNull.
                case DataCtrlItemType.IntBox:
                    string value=((TextBox)Ctrl).Text;

                    if (value.Length > 0)
                    {
                        return Conv.IsInt32(value);
                    }
                    else if (CanNull)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                case DataCtrlItemType.NumericUpDown:

                    // The control's decimal value is checked through its string form with
                    // Conv.IsInt32, the same helper used for IntBox text.
                    return Conv.IsInt32(((NumericUpDown)Ctrl).Value.ToString());

                case DataCtrlItemType.Date:

                    return true;

                case DataCtrlItemType.CheckBox:

                    return true;

                case DataCtrlItemType.ComboBox:

                    if (CanNull) return true;

                    // Without CanNull a selection is required; SelectedIndex is -1 when nothing is
                    // selected.
                    return ((ComboBox)Ctrl).SelectedIndex>-1;
                    
                case DataCtrlItemType.StringTimeMask:

                    return true;

                default: throw new Exception("Komponente nicht im Wrapper behandelt: " + Typ.ToString());
            }
        }

        /// <summary>
        /// Only raised after RegisterEvents has connected it to the control's change event, and
        /// only for the handlers attached before that call.
        /// </summary>
        public event EventHandler ValueChanged;
    }
    #endregion
}
