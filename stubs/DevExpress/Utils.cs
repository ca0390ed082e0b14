// Stand-in for the DevExpress WinForms suite, which no registry here serves: only the types and members that
// Avatar calls, on plain Windows Forms. This file: DevExpress.Utils, LookAndFeel, XtraEditors and XtraTab.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    /// <summary>An image list; its images come from a strip of square images in the resources.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        internal ImageList List = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        public ImageCollection(IContainer container) { container.Add(this); }
        public Size ImageSize { get => List.ImageSize; set => List.ImageSize = value; }
        public ImageList.ImageCollection Images => List.Images;
        public ImageCollectionStreamer ImageStream { set => List.Images.AddRange(value.Images); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Cuts a strip picture (read from the resources as a stream) into square images.</summary>
    public class ImageCollectionStreamer
    {
        internal Image[] Images;
        public ImageCollectionStreamer(Stream stream)
        {
            var strip = new Bitmap(stream);
            Images = Enumerable.Range(0, strip.Width / strip.Height)
                .Select(i => (Image)strip.Clone(new Rectangle(i * strip.Height, 0, strip.Height, strip.Height), strip.PixelFormat)).ToArray();
        }
    }

    public class ToolTipTitleItem { public string Text { get; set; } }

    public class ToolTipItem : ToolTipTitleItem { public int LeftIndent { get; set; } }

    public class SuperToolTip
    {
        public List<ToolTipTitleItem> Items { get; } = new List<ToolTipTitleItem>();
        public override string ToString() => string.Join("\n", Items.Select(i => i.Text));
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Only keeps the skin's name: painting a skin is a renderer, which the stand-in does not rebuild.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "DevExpress Style";
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }
}

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { InActiveTabPageAndTabControlHeader }
}

namespace DevExpress.XtraLayout { }

namespace DevExpress.XtraSplashScreen { }
