/*
 * Base WinForms user control for parts shown inside a layout. Each part gets its client, Kundali
 * and window through the parent layout it is attached to. Assigning ParentLayout goes through the
 * virtual SetParentLayout, which moves a ViewChanged subscription to the new layout's view
 * collection so subclasses can react in OnLayoutViewChanged. SetClientInfo forwards updates to
 * that layout, and GetPrintableOutput supplies a caption line for printing. Init and DeInit are
 * empty hooks for subclasses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using SYMEVIOCore;
using SYMEVIO.Components;

namespace SYMEVIO.Code 
{
    public class symevioPart : UserControl, IPrintableSurface
    {
        #region --- Members ---

        public string Caption;
        public Size OptimalSize;
        /// <summary>
        /// Defaults to true; subclasses may clear it, and it is exposed read-only through
        /// SingleInstanceOnly.
        /// </summary>
        protected bool _singleInstanceOnly = true;
        #endregion ----------------------------------------------
        #region --- Properties ---

        private bool _isPrimaryPart;
        [Description("Alle anfangs vorhandenen Parts in einem Layout werden mit IsPrimaryPart=True gekennzeichnet")]
        public bool IsPrimaryPart
        {
            set { _isPrimaryPart = value; }
            get { return _isPrimaryPart; }
        }

        /// <summary>
        /// No setter exists here, so the value stays at its default unless a subclass assigns it.
        /// </summary>
        protected PartType _typ;
        [Description("Definiert den Typ des Part")]
        public PartType Typ
        {
            get { return _typ; }
        }

        [Description("Wenn True ist nur eine Instanz pro Layout erlaubt")]
        public bool SingleInstanceOnly
        {
            get { return _singleInstanceOnly; }
        }

        private IPartDisplayer fParentLayout;
        [Description("Das Layout, zu dem dieses Part gehört")]
        public IPartDisplayer ParentLayout
        {
            set
            {
                // Routing through the virtual method lets subclasses hook attachment; writing the
                // field directly would skip moving the ViewChanged handler.
                SetParentLayout(value);
            }
            get
            {
                return fParentLayout;
            }
        }

        /// <summary>
        /// Null whenever the parent is another IPartDisplayer or there is no parent.
        /// </summary>
        public symevioLayout SymevioLayout
        {
            get
            {
                return fParentLayout as symevioLayout;
            }
        }

        public symevioWindow SymevioWindow
        {
            get
            {
                // Both steps are null-checked, so a part outside a layout or window gets null
                // instead of an exception.
                if (SymevioLayout == null || SymevioLayout.SymevioWindow == null)
                    return null;

                return SymevioLayout.SymevioWindow;
            }
        }

        public symevioClientItem Client
        {
            get
            {
                if (fParentLayout == null)
                    return null;

                return fParentLayout.Client;
            }
        }

        public dalvinorKundali Kundali
        {
            get
            {
                if (fParentLayout == null)
                    return null;

                return fParentLayout.Kundali;
            }
        }

        /// <summary>
        /// True only when a parent exists and its Client is non-null.
        /// </summary>
        public bool HasClient
        {
            get
            {
                if (fParentLayout == null)
                    return false;

                if (fParentLayout.Client == null)
                    return false;

                return true;
            }
        }

        #endregion ----------------------------------------------

        public symevioPart()
        {
            Caption = "";
            // Caption starts empty and the preferred size starts at 400 by 400 until a subclass
            // changes them.
            OptimalSize = new Size(400, 400);
        }

        #region --- Interface Functions ---

        public virtual void Init(PartUpdateMode Mode)
        {
        }

        public virtual void DeInit()
        {
        }

        public virtual void SetParentLayout(IPartDisplayer NewParentLayout)
        {
            // The handler is moved only when the new layout is an symevioLayout; setting null or
            // another IPartDisplayer leaves any earlier ViewChanged subscription in place while
            // the field still changes.
            if (NewParentLayout != null && NewParentLayout is symevioLayout)
            {
                // Unsubscribing from the old layout first stops its view changes from still
                // reaching this part after the move.
                if (fParentLayout != null && fParentLayout is symevioLayout)
                {
                    ((symevioLayout)fParentLayout).Views.ViewChanged -= new EventHandler(OnLayoutViewChanged);
                }

                ((symevioLayout)NewParentLayout).Views.ViewChanged += new EventHandler(OnLayoutViewChanged);
            }

            // The field is assigned after the handler move, so it always reflects the last value
            // passed in, even null.
            fParentLayout = NewParentLayout;
        }

        /// <summary>
        /// Empty hook, run on each ViewChanged raised by the attached symevioLayout's Views.
        /// </summary>
        protected virtual void OnLayoutViewChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region --- Functions ---

        /// <summary>
        /// Passes this part as the executor, so the layout can tell which part sent the update;
        /// does nothing without an symevioLayout.
        /// </summary>
        public void SetClientInfo(PartUpdateMode UpdateMode, object Value)
        {
            if (SymevioLayout != null)
                SymevioLayout.SetClientInfo(this, UpdateMode, Value);
        }

        /// <summary>
        /// Unlike the overload above, the caller names the executor, so a part can report an update
        /// on behalf of another object.
        /// </summary>
        public void SetClientInfo(object Executor, PartUpdateMode UpdateMode, object Value)
        {
            if (SymevioLayout != null)
                SymevioLayout.SetClientInfo(Executor, UpdateMode, Value);
        }

        public virtual string GetPrintableOutput(int Width, int Height)
        {
            // Width and Height are ignored here. Without a client the result is empty; otherwise a
            // Caption of "Chart" and a DisplayName of "A" give "Chart: A".
            if (Client == null)
                return "";

            return Caption + ": " + Client.DisplayName;

        }

        #endregion ----------------------------------------------
    }
}
