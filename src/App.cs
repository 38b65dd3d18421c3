/*
 * Holds process-wide static state: the per-user application data folder and its Sessions
 * subfolder, a list of forms to relabel, a timestamped console logger, and a generic holder that
 * gives each configuration type one shared, default-constructed instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The tool's folders, its translatable forms and its debug output.</summary>
    public static class App
    {
        /// <summary>
        /// Ends with a separator so subfolder and file names can be appended by plain
        /// concatenation, as PathSessions does.
        /// </summary>
        public static string PathApp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obsalin") + Path.DirectorySeparatorChar;
        public static string PathSessions = PathApp + "Sessions" + Path.DirectorySeparatorChar;
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string category = "Debug")
        {
            Console.WriteLine("{0:HH:mm:ss} [{1}] {2}", DateTime.Now, category, message);
        }
    }

    /// <summary>The signed-in user the tool works for.</summary>
    public class Account
    {
        public string Code { get; set; }
        public int Id { get; set; }
    }

    public class FrmWithCallBack : Sunny.UI.UIForm
    {
    }

    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; set; } = new T();
    }
}
