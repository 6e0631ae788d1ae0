/*
 * Declares the enums and interfaces for data-bound control wrappers: where a combo box value comes
 * from, which kind of control is wrapped, and the get, set, check and change-notification members
 * a wrapped item offers.
 */
using System;
using System.Windows.Forms;


namespace VelteVo
{
    public enum DataCtrlComboBoxValueSource
    {
        Index,
        Text,
        GetValueFunction,
        /// <summary>
        /// The alias declared after this member shares its value, so both compare equal.
        /// </summary>
        IdentifiedStringWithID,
        /// <summary>
        /// Swarank-Einträge sind IdentifiedItem&lt;int&gt; mit der Swarank-ID als Value
        /// </summary>
        SwarankIDs = IdentifiedStringWithID
    }

    public enum DataCtrlItemType
    {
        NativeItem,
        Label,
        TextBox,
        IntBox,
        NumericUpDown,
        Date,
        CheckBox,
        ComboBox,
        StringTimeMask
    }

    public interface IDataCtrlWrapperComboBoxSource
    {
        string GetValue();
    }

    public interface IDataCtrlWrapperItem
    {
        string DataGetValue();
        void DataSetValue(object Value);
        bool DataCheckValue();
        event EventHandler ValueChanged;
    }

}
