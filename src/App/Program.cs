/*
 * Runs the application as a single instance: a mutex named after the entry assembly decides
 * whether this process opens MainForm or only shows an "already running" notice, in Chinese or
 * English by installed UI culture.
 */
#region

using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace App
{
    /// <summary>
    /// 软件主函数，自动启动程序。
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// 启动软件。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            bool createNew;
            // createNew is true only for the process that created the mutex; that process releases
            // it once the main form's message loop ends.
            Mutex mutex = new Mutex(true, Assembly.GetEntryAssembly().GetName().Name, out createNew);
            if (createNew)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
                mutex.ReleaseMutex();
                return;
            }
            if (CultureInfo.InstalledUICulture.Name == "zh-CN")
            {
                // With a null owner and no open form in this process, the helper falls back to its
                // desktop-only box.
                MessageHelper.ShowMessageWithIcon(null, "程序已经被打开了。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            MessageHelper.ShowMessageWithIcon(null, "Application is run.", "Tip", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
