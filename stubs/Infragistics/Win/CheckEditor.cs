// Replacement for the namespace Infragistics.Win.CheckEditor (stubs/Infragistics): the delegates of
// UltraCheckEditor's Before/AfterCheckStateChanged events.
using System;
using System.ComponentModel;

namespace Infragistics.Win.CheckEditor
{
    public delegate void BeforeCheckStateChangedHandler(object sender, CancelEventArgs e);

    public delegate void AfterCheckStateChangedHandler(object sender, EventArgs e);
}
