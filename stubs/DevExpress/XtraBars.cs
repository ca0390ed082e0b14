// Stand-in for the DevExpress WinForms suite, which no registry here serves: only the types and members that
// Avatar calls, on plain Windows Forms. This file: DevExpress.XtraBars, the bars as a MenuStrip and a StatusStrip.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Left }
    public enum BarButtonStyle { DropDown }
    public enum BarItemPaintStyle { CaptionGlyph }
    public enum BarCanDockStyle { Bottom }
    public enum BarDockStyle { Top, Bottom }
    public enum BarItemVisibility { Always, Never }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : System.EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    /// <summary>A link of a bar or popup menu to an item; beginGroup puts a separator before it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item, bool beginGroup = false) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
        public bool DrawBorder { get; set; }
        public bool MultiLine { get; set; }
    }

    /// <summary>
    /// DockCol, DockRow, CanDockStyle, Text and every OptionsBar flag except MultiLine are only
    /// stored here; DevExpress uses them to place and draw the bar.
    /// </summary>
    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarOptions OptionsBar { get; } = new BarOptions();
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer container) { container.Add(this); }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The area a bar docks into: the manager puts the bar's strip inside it.</summary>
    public class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>Turns the main menu bar into a MenuStrip and the status bar into a StatusStrip on its form.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { container.Add(this); }
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Form Form { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit()
        {
            // Unlike DevExpress, which draws its own bars, this stub builds plain Windows Forms
            // strips here, so Form, MainMenu, StatusBar and a BarDockControl docked top and bottom
            // must all be set before EndInit.
            Form.MainMenuStrip = (MenuStrip)Dock(new MenuStrip(), MainMenu, System.Windows.Forms.DockStyle.Top);
            Dock(new StatusStrip(), StatusBar, System.Windows.Forms.DockStyle.Bottom);
        }

        ToolStrip Dock(ToolStrip strip, Bar bar, DockStyle dock)
        {
            if (bar.OptionsBar.MultiLine) strip.LayoutStyle = ToolStripLayoutStyle.Flow;
            strip.Items.AddRange(bar.LinksPersistInfo.Select(l => l.Item.CreateStripItem(strip is MenuStrip)).ToArray());
            var host = DockControls.First(d => d.Dock == dock);
            host.Controls.Add(strip);
            strip.Resize += (s, e) => host.Height = strip.Height;
            host.Height = strip.Height;
            return strip;
        }
    }

    public class BarItemImageOptions
    {
        internal System.Action Changed;
        Image image, largeImage;
        public Image Image { get => image; set { image = value; Changed(); } }
        public Image LargeImage { get => largeImage; set { largeImage = value; Changed(); } }
    }

    public class BarItemAppearance
    {
        internal System.Action Changed;
        Color foreColor;
        /// <summary>
        /// Normal returns this same object, so the stub has one fore colour for every state, where
        /// DevExpress keeps separate appearances for states such as hovered or pressed.
        /// </summary>
        public BarItemAppearance Normal => this;
        public Color ForeColor { get => foreColor; set { foreColor = value; Changed(); } }
    }

    /// <summary>A bar item: each strip item made for its links shows its state at once, and a click raises ItemClick.</summary>
    public class BarItem
    {
        readonly List<ToolStripItem> stripItems = new List<ToolStripItem>();
        string caption;
        bool enabled = true;
        BarItemVisibility visibility;
        SuperToolTip superTip;

        public BarItem()
        {
            ImageOptions.Changed = ItemAppearance.Changed = Show;
        }

        public event ItemClickEventHandler ItemClick;
        public string Name { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// Hint is stored but never shown, unlike in DevExpress, where it is the item's tooltip;
        /// only SuperTip reaches ToolTipText in this stub.
        /// </summary>
        public string Hint { get; set; }
        public string AccessibleName { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public string Caption { get => caption; set { caption = value; Show(); } }
        public bool Enabled { get => enabled; set { enabled = value; Show(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Show(); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; Show(); } }

        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        internal virtual ToolStripItem CreateStripItem(bool inMenu)
        {
            var stripItem = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripStatusLabel();
            stripItem.Click += (s, e) => PerformClick();
            stripItems.Add(stripItem);
            Show();
            return stripItem;
        }

        void Show()
        {
            foreach (var stripItem in stripItems)
            {
                stripItem.Text = Caption;
                stripItem.Enabled = Enabled;
                stripItem.Visible = Visibility != BarItemVisibility.Never;
                stripItem.ForeColor = ItemAppearance.ForeColor;
                stripItem.Image = ImageOptions.Image ?? ImageOptions.LargeImage;
                stripItem.ToolTipText = SuperTip?.ToString();
            }
        }
    }

    public class BarStaticItem : BarItem { }

    public class BarButtonItem : BarItem
    {
        public bool ActAsDropDown { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }

        internal override ToolStripItem CreateStripItem(bool inMenu)
        {
            var stripItem = base.CreateStripItem(inMenu);
            foreach (var link in DropDownControl?.LinksPersistInfo ?? new List<LinkPersistInfo>())
            {
                var menuItem = (ToolStripMenuItem)stripItem;
                if (link.BeginGroup && menuItem.DropDownItems.Count > 0) menuItem.DropDownItems.Add(new ToolStripSeparator());
                menuItem.DropDownItems.Add(link.Item.CreateStripItem(true));
            }
            return stripItem;
        }
    }

    /// <summary>Lists a few skin names; choosing one sets UserLookAndFeel.Default.SkinName.</summary>
    public class SkinDropDownButtonItem : BarItem
    {
        public SkinDropDownButtonItem() { Caption = "皮肤"; }

        internal override ToolStripItem CreateStripItem(bool inMenu)
        {
            var menuItem = (ToolStripMenuItem)base.CreateStripItem(inMenu);
            // Only these five names are offered, where DevExpress lists the registered skins.
            foreach (var skin in new[] { "DevExpress Style", "Office 2019 Colorful", "Office 2019 Black", "The Bezier", "Basic" })
                menuItem.DropDownItems.Add(skin, null, (s, e) => UserLookAndFeel.Default.SkinName = skin);
            menuItem.DropDownOpening += (s, e) =>
            {
                foreach (ToolStripMenuItem skinItem in menuItem.DropDownItems) skinItem.Checked = skinItem.Text == UserLookAndFeel.Default.SkinName;
            };
            return menuItem;
        }
    }
}
