// Stand-in for the DevExpress WinForms suite, which no registry here serves: only the types and members that
// Avatar calls, on plain Windows Forms. This file: DevExpress.XtraTabbedMdi, a tab strip over the MDI area.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;

namespace DevExpress.XtraTabbedMdi
{
    /// <summary>The page of one MDI child: a button on the manager's strip.</summary>
    public class XtraMdiTabPage
    {
        internal readonly ToolStripButton Button = new ToolStripButton();
        internal XtraTabbedMdiManager Manager;
        DefaultBoolean showCloseButton = DefaultBoolean.Default;
        public Form MdiChild { get; internal set; }
        public string Text { get => Button.Text; set => Button.Text = MdiChild.Text = value; }
        public int ImageIndex { get => Button.ImageIndex; set => Button.ImageIndex = value; }
        public DefaultBoolean ShowCloseButton { get => showCloseButton; set { showCloseButton = value; Manager.ShowPages(); } }
    }

    /// <summary>Shows every MDI child of its parent as a page: the selected page's form fills the MDI area.</summary>
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        /// <summary>
        /// One close button at the strip's right end closes the selected page, where DevExpress
        /// draws close buttons on the tabs and header as ClosePageButtonShowMode says; that mode is
        /// only stored here.
        /// </summary>
        readonly ToolStripButton closeButton = new ToolStripButton("×") { Alignment = ToolStripItemAlignment.Right };
        Form mdiParent;
        MdiClient mdiClient;
        XtraMdiTabPage selectedPage;
        ImageCollection images;

        public XtraTabbedMdiManager(IContainer container)
        {
            container.Add(this);
            strip.Items.Add(closeButton);
            closeButton.Click += (s, e) =>
            {
                if (selectedPage != null && selectedPage.ShowCloseButton != DefaultBoolean.False) selectedPage.MdiChild.Close();
            };
        }

        public List<XtraMdiTabPage> Pages { get; } = new List<XtraMdiTabPage>();
        /// <summary>
        /// Only stored: pages can't be dragged out to float as they can in DevExpress.
        /// </summary>
        public DefaultBoolean FloatOnDrag { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public ImageCollection Images { get => images; set { images = value; strip.ImageList = value.List; } }

        public Form MdiParent
        {
            get => mdiParent;
            set
            {
                mdiParent = value;
                var client = value.Controls.OfType<MdiClient>().FirstOrDefault();
                if (client == null || client == mdiClient) return;
                mdiClient = client;
                value.Controls.Add(strip);
                strip.BringToFront();
                client.ControlAdded += (s, e) => AddPage((Form)e.Control);
                foreach (Form child in client.Controls) AddPage(child);
            }
        }

        public XtraMdiTabPage SelectedPage
        {
            get => selectedPage;
            set
            {
                selectedPage = value;
                ShowPages();
                value.MdiChild.Activate();
            }
        }

        void AddPage(Form child)
        {
            if (Pages.Any(p => p.MdiChild == child)) return;
            child.FormBorderStyle = FormBorderStyle.None;
            child.Dock = DockStyle.Fill;
            var page = new XtraMdiTabPage { MdiChild = child, Manager = this };
            page.Button.Text = child.Text;
            page.Button.Click += (s, e) => SelectedPage = page;
            child.FormClosed += (s, e) =>
            {
                Pages.Remove(page);
                strip.Items.Remove(page.Button);
                if (selectedPage == page && Pages.Count > 0) SelectedPage = Pages.Last();
            };
            Pages.Add(page);
            strip.Items.Insert(Pages.Count - 1, page.Button);
            SelectedPage = page;
        }

        internal void ShowPages()
        {
            foreach (var page in Pages)
            {
                page.Button.Checked = page == selectedPage;
                page.MdiChild.Visible = page == selectedPage;
            }
            closeButton.Enabled = selectedPage?.ShowCloseButton != DefaultBoolean.False;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
