/*
 * Sets the connection string and the operator name from App.config into static fields, then runs
 * the item browse form as the main window.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Inventory.ItemMasterEdit;
using ZnCommon.ZnClass;
using ZnDatabaseConnection;

namespace ZnHygl
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Init();
            Application.EnableVisualStyles();
            Application.Run(new FrmHyYpxxbBrow());
        }

        /// <summary>Reads App.config: the connection string and the operator.</summary>
        public static void Init()
        {
            // An absent "ZnHygl" entry gives null here, so this line throws
            // NullReferenceException.
            RunSqlCommon.ConnectionString = ConfigurationManager.ConnectionStrings["ZnHygl"].ConnectionString;
            ZnPublicClass.StrCzy = ConfigurationManager.AppSettings["Czy"];
        }
    }
}
