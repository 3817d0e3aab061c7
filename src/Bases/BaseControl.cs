using SOLRINIX.NetConfig;
using System;
using System.Windows.Forms;

namespace SOLRINIX.Bases.Controls
{
    /// <summary>
    /// What a page has done when it hands control back to the main window.
    /// </summary>
    public enum ActionType
    {
        EndDialog
    }

    /// <summary>
    /// Carries the module chosen on a page.
    /// </summary>
    public class InfoEventArgs : EventArgs
    {
        public BctParam Param { get; private set; }

        public InfoEventArgs(BctParam param)
        {
            Param = param;
        }
    }

    /// <summary>
    /// Base of every page the main window hosts. OK, Cancel and ItemsSelected are called by the
    /// pages like methods and heard by the host, which adds its handlers to them.
    /// </summary>
    public class BaseControl : UserControl
    {
        public EventHandler OK = delegate { };
        public EventHandler Cancel = delegate { };
        public EventHandler<InfoEventArgs> ItemsSelected = delegate { };

        public ActionType ActionState { get; set; }

        /// <summary>
        /// Called by the host once the page is on screen.
        /// </summary>
        public virtual void ControlLoad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called by the host to put the page's texts in the current language.
        /// </summary>
        public virtual void ChangeLanguage()
        {
        }

        /// <summary>
        /// Keys of the main window; Escape leaves the page.
        /// </summary>
        public virtual void PassOnKeys(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Cancel(sender, e);
        }

        /// <summary>
        /// Frees what the page holds before the host drops it.
        /// </summary>
        public virtual void Close()
        {
        }
    }
}
