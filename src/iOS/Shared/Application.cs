/*
 * Process-wide settings: the root folder for files (Personal by default) and the skin folder name.
 */
using System;

namespace Shared
{
    public static class Application
    {
        public static string RootPath { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        public static string Skin { get; set; }
    }
}
