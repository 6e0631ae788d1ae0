using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorraVex;
using CologicGui = VelteVo;
using SYMEVIO.Components;

namespace SYMEVIO.Code
{
    /// <summary>
    /// Builds and shows a view's controls when that view is switched on.
    /// </summary>
    public delegate void symevioLayoutApplyView();

    /// <summary>
    /// Hält die Ansichten der Ausgabetabelle eines CompantLayouts fest.
    /// </summary>
    public class symevioLayoutViewCollection : List<symevioLayoutViewItem>
    {
        private symevioLayout _layout;
        private symevioLayoutViewItem _currentView;
        private Control[] _handledControls;
        private CologicGui.coTableSplitterPanel _container;

        /// <summary>
        /// Gibt die aktuelle Ansicht zurück.
        /// </summary>
        public symevioLayoutViewItem CurrentView { get { return _currentView; } }

        /// <summary>
        /// Event bei Änderung der Ansicht
        /// </summary>
        public event EventHandler ViewChanged;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Layout">Das CompanyLayout worauf sich die Ansichten beziehen</param>
        public symevioLayoutViewCollection(symevioLayout Layout)
            : base()
        {
            _layout = Layout;
            _currentView = null;
        }

        /// <summary>
        /// Setzt die mit Anzeige- und Speicher-Funktion bestückten Controls.
        /// Die Calc-Dialoge greifen auf die Controls zurück, Anzeigen und Speichern dort mit CompanyLayout-Referenz,
        /// beim anzeigen und Speichern der Ansicht wird dann mitgeprüft ob der Dialog zum Layout gehört. Der Aktuelle 
        /// Dialog im Layout-Panel wird geschlossen wenn die Ansicht gewechselt wird.
        /// </summary>
        /// <param name="HandledControls"></param>
        public void SetHandledControls(params Control[] HandledControls)
        {
            // ApplyView does nothing until these controls are set.
            _handledControls = HandledControls;
        }

        /// <summary>
        /// Prüft ob die aktuellen Ansicht gespeichert ist, falls nicht wird gefragt ob gespeichert werden soll.
        /// </summary>
        public void CheckSave()
        {
            // Nothing to check before the first view has been applied.
            if (_currentView != null && _container != null)
            {
                if (_container.CheckChildsDirty())
                {
                    // Answering No keeps the stored XML. The unsaved changes are lost when the
                    // caller replaces the container.
                    if (MessageBox.Show(Lang.PromptViewChanged, Lang.PromptViewChangedTitle, MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string xml = _container.SaveToXml();
                        // The view's Filename is a settings property name and must exist in
                        // ConfigLayout, otherwise the indexer fails.
                        ConfigLayout.Default.PropertyValues[_currentView.Filename].PropertyValue = xml;
                        ConfigLayout.Default.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Beim ändern der Ansicht wird der Wert neu geschrieben in das Layout
        /// </summary>
        /// <param name="Index"></param>
        public void ApplyView(int Index)
        {
            // Out-of-range indexes are ignored silently, and so are negative ones.
            if (Index < 0 || Index >= Count)
                return;

            ApplyView(this[Index]);
        }

        /// <summary>
        /// Beim ändern der Ansicht wird der Wert neu geschrieben in das Layout
        /// </summary>
        /// <param name="View">Die Ansicht die im Layout eingeschaltet werden soll</param>
        public void ApplyView(symevioLayoutViewItem View)
        {
            // Applying the current view again is a no-op, so its unsaved changes are not prompted
            // for and not reloaded.
            if (_handledControls == null || _currentView == View || View == null)
                return;
            if (!Contains(View))
                return;

            // The save prompt must come before Clear, while the old container still holds its
            // edits.
            CheckSave();
            _layout.MasterPanel.Controls.Clear();
            // The stored XML is read after CheckSave, so a view saved just now gets its latest
            // state.
            _container = CologicGui.coTableSplitterPanel.LoadFromXml((string)ConfigLayout.Default.PropertyValues[View.Filename].PropertyValue, null, _handledControls);
            // Runs after the controls are loaded but before the container is added to the panel.
            if (View.ApplyViewProc != null)
                View.ApplyViewProc();
            _layout.MasterPanel.Controls.Add(_container);
            _container.Dock = DockStyle.Fill;
            // Current is set only after the container is in place, so ViewChanged handlers see the
            // new state.
            _currentView = View;
            if (ViewChanged != null)
                ViewChanged(this, new EventArgs());
        }

    }

    /// <summary>
    /// Ein Element der Anzeigetabelle einer symevioLayout-Componente
    /// </summary>
    public class symevioLayoutViewItem
    {
        private symevioLayoutApplyView _applyViewProc;
        /// <summary>
        /// Name der Ansicht
        /// </summary>
        private string _caption;
        /// <summary>
        /// Datenbank-Fieldname der XML-Datei des Speicherortes
        /// </summary>
        private string _filename;
        /// <summary>
        /// Gibt an ob dies die Standard-Ansicht der aktuellen Liste ist.
        /// </summary>
        private bool _isDefaultView;

        /// <summary>
        /// Die Funktion die die anzuzeigenden Elemente pro Ansicht erstellt und anzeigt.
        /// </summary>
        internal symevioLayoutApplyView ApplyViewProc { get { return _applyViewProc; } }
        /// <summary>
        /// Name der Ansicht
        /// </summary>
        public string Caption { get { return _caption; } }
        /// <summary>
        /// Datenbank-Fieldname der XML-Datei des Speicherortes
        /// </summary>
        public string Filename { get { return _filename; } }
        /// <summary>
        /// Gibt an ob dies die Standard-Ansicht der aktuellen Liste ist.
        /// </summary>
        public bool IsDefaultView { get { return _isDefaultView; } }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="ApplyProc">Die Funktion die die Elemente erzeugt, und im Layout anzeigt</param>
        /// <param name="Caption">Der zugewiesene Name der Ansicht</param>
        /// <param name="Filename">Der Datenbank-Fieldname der XML-Datei des Speicherortes</param>
        /// <param name="IsDefaultView">True es wird die Standard-Ansicht angezeigt</param>
        public symevioLayoutViewItem(symevioLayoutApplyView ApplyProc, string Caption, string Filename, bool IsDefaultView)
        {
            _applyViewProc = ApplyProc;
            _caption = Caption;
            _filename = Filename;
            _isDefaultView = IsDefaultView;
        }
    }
}
