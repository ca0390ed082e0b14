/*
 * Loads the pictures home24, calc24 and weixin by name from the assembly's embedded resource set;
 * each property read does a fresh lookup through one shared ResourceManager.
 */
using System.Drawing;
using System.Resources;

namespace Avatar.Properties
{
    /// <summary>The pictures in Resources.resx.</summary>
    internal static class Resources
    {
        static readonly ResourceManager resourceManager = new ResourceManager("Avatar.Properties.Resources", typeof(Resources).Assembly);
        internal static Bitmap home24 => (Bitmap)resourceManager.GetObject("home24");
        internal static Bitmap calc24 => (Bitmap)resourceManager.GetObject("calc24");
        internal static Bitmap weixin => (Bitmap)resourceManager.GetObject("weixin");
    }
}
