using System;
using System.Windows.Forms;
using log4net;
using log4net.Config;

namespace PriroZa
{
    static class Program
    {
        /// <summary>
        /// The entry point: logging is set up from the log4net section of the config file, then
        /// the main window runs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
