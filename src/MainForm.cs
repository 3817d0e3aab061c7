using SOLRINIX.Bases.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SOLRINIX.NetConfig
{
    /// <summary>
    /// Main window: hosts one page at a time, the search page first, and passes its keys on.
    /// </summary>
    public class MainForm : Form
    {
        public BaseControl Page { get; private set; }
        BctParam bctParam;

        public MainForm()
        {
            ClientSize = new Size(700, 600);
            KeyPreview = true;
            KeyDown += (sender, e) => Page.PassOnKeys(sender, e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowPage(new NetControlBroadcast());
        }

        void ShowPage(BaseControl page)
        {
            if (Page != null)
            {
                Controls.Remove(Page);
                Page.Dispose();
            }
            Page = page;
            page.Dock = DockStyle.Fill;
            page.ItemsSelected += (sender, e) => bctParam = e.Param;
            page.OK += Page_OK;
            page.Cancel += Page_Cancel;
            Controls.Add(page);
            // The control that had the keyboard went with the old page; keys reach the window
            // again only through a control that has it.
            page.Focus();
            page.ChangeLanguage();
            Text = page.Text;
            page.ControlLoad(this, EventArgs.Empty);
        }

        /// <summary>
        /// The search page chose a module: its page replaces the search page once the click that
        /// raised OK has been handled.
        /// </summary>
        void Page_OK(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                if (bctParam.TypeString == "U") ShowPage(new NetControlU(bctParam));
                else ShowPage(new NetControlN(bctParam));
            }));
        }

        void Page_Cancel(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                Page.Close();
                ShowPage(new NetControlBroadcast());
            }));
        }
    }
}
