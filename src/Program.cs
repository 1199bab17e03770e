/*
 * Starts the application by parsing command-line arguments, offering to relaunch elevated where
 * UAC exists, allowing only one running instance, routing web requests through the WebCheck proxy
 * and then running the main form. Public static fields hold process-wide state that any other code
 * can reach, such as category, package and program lists, a download manager and an XML document.
 * GetCategoryIndex maps a category ID to its position in CategoriesList.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using System.Xml;

namespace AntiMalwareToolkit
{
    static class Program
    {
        //const for other forms
        public const string AppVersion = "v1.13.326";

        public static WebCheck Web = new WebCheck();
        public static int NodeInt = 0;
        public static bool NodeParent = false;
        public static bool UpdateAvailable = false;
        public static List<CategoryInfo> CategoriesList = new List<CategoryInfo>();
        public static List<PackageInfo> PackagesList = new List<PackageInfo>();
        public static List<ProgramInfo> ProgramsList = new List<ProgramInfo>();
        public static DownloadManager DownloadManager = new DownloadManager();
        public static XmlDocument XmlDoc = new XmlDocument();
        public static string PackageType;

        public class ProgramInfo
        {
            public int CategoryID;
            public string AppName;
            public string Extension;
            public string Description;
            public string CompanyName;
            public string ProductUrl;
            public string LicenseType;
            public string Version;
            public string DownloadUrl;
            public bool Downloaded;
            public string LocalFilename;
            public List<string> Packages = new List<string>();
            public string MinFamily = "";
            public string MaxFamily = "";
            public string Arch = "";
            public List<string> Requirements = new List<string>();
            public ProgramInfo() { }
        }

        public class CategoryInfo
        {
            public int ID;
            public string Category;
            public CategoryInfo() { }
        }

        public class PackageInfo
        {
            public int ID;
            public string Tag;
            public string Category;
            public PackageInfo() { }//Empty constructor requires for serialize/deserialize
        }

        /// <summary>
        /// Scans in order and returns the first index whose ID matches, or -1 when none does or the
        /// list is empty; with IDs [3, 7], id 7 gives 1.
        /// </summary>
        public static int GetCategoryIndex(int id)
        {
            for (int i = 0; i < CategoriesList.Count; i++)
            {
                if (CategoriesList[i].ID == id)
                    return i;
            }
            return -1;
        }

        [STAThread]
        static void Main(string[] args)
        {
            new ArgumentParser(args);

            // UAC exists from major version 6 onward; the return after RestartElevated ends this
            // unelevated process so only the relaunched one continues.
            if (Environment.OSVersion.Version.Major >= 6 && !UAC.IsAdmin())
            {
                DialogResult result = MessageBox.Show("The Anti-Malware Toolkit performs best with Administrative privileges."+Environment.NewLine + Environment.NewLine + "Would you like to restart the program to elevate the privileges now?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes) { UAC.RestartElevated(args); return; }
            }

            bool createNew;
            // The mutex is named after the product, so createNew is false when another process
            // already holds it.
            Mutex mutex = new Mutex(true, Application.ProductName, out createNew);
            if (!createNew) //Already running
            { MessageBox.Show("Another instance is already running.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information); return; }

            // Set before any form runs, so later WebRequests that don't set their own proxy use
            // the WebCheck proxy.
            WebRequest.DefaultWebProxy = Web.Proxy;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
            // Keeps the mutex reachable until Run returns, so it can't be collected and released
            // while the window is still open.
            GC.KeepAlive(mutex);
        }
    }
}
