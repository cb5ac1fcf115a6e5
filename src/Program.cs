/*
 * Entry point that allows one running copy per executable path and picks the start form. A named
 * mutex built from the assembly location decides whether this process is the first one. If it is,
 * the first-run flag file in the application data folder chooses between FrmWelcome and the main
 * GarteNia form. Otherwise the already running process's window is brought forward and this one
 * exits. Any exception on this path is shown in a message box.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Text;

namespace GarteNia
{
    static class Program
    {
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                bool runone;  //检查程序运行否
                // Directory separators are replaced because a backslash in a kernel object name is
                // read as a namespace prefix; copies in different folders get different names and
                // can both run.
                string running = Assembly.GetExecutingAssembly().Location;
                running = running.Replace(Path.DirectorySeparatorChar, '_');
                // runone is true only when this call created the mutex; the using block keeps it
                // until Application.Run returns, so a second launch meanwhile finds it existing.
                using (Mutex mutex = new Mutex(true, running, out runone))
                {
                    if (runone)
                    {

                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        //检查首次运行标志文件
                        string config_path = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                        // Only the exact content "f" shows the tutorial; anything else, including
                        // the "o" FrmWelcome writes, opens the main form. A missing file makes
                        // ReadAllText throw, and the outer catch shows the error instead of a
                        // form.
                        if (System.IO.File.ReadAllText(config_path + "\\First.configx", Encoding.Default) == "f")
                        {
                            //当首次运行标志文件内容为f时，呈现引导页面
                            Application.Run(new FrmWelcome());

                        }
                        else
                        {
                            //否则直接呈现主页面
                            Application.Run(new GarteNia());
                        }

                    }
                    else
                    {
                        //通过进程找到已运行的程序
                        Process current = Process.GetCurrentProcess();
                        Process[] processes = Process.GetProcessesByName(current.ProcessName);
                        //激活已运行程序的主窗口
                        foreach (Process process in processes)
                        {
                            // Matches by process name and skips itself; only the first other match
                            // is brought forward.
                            if (process.Id != current.Id)
                            {
                                SetForegroundWindow(process.MainWindowHandle);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
