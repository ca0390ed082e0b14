using System;
using System.IO;

namespace Avatar
{
    /// <summary>The software's name and the paths of its files, beside the program.</summary>
    public static class AHelper
    {
        public const string SOFTNAME = "房租收据打印";
        public static readonly string BASE_PATH = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string DB_PATH = Path.Combine(BASE_PATH, "Avatar.db");
        public static readonly string INI_PATH = Path.Combine(BASE_PATH, "Avatar.ini");
        public static readonly string BACKUP_PATH = Path.Combine(BASE_PATH, "Backup");
    }
}
