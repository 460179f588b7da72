/*
 * Starts the project window unless another copy already holds the named mutex "ZalteRo". Main
 * creates that mutex and, when GetLastError reports the name exists, calls RunningInstance to look
 * for another process with the same process name. If one is found, HandleRunningInstance locates a
 * top-level window titled CsConst.softwareverson and asks it to show.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Diagnostics;
using System.Reflection;

namespace ZalteRo
{
    public static class Program
    {
        /// <summary>
        /// Sequential layout keeps the field order when marshalled to CreateMutex; Main passes
        /// null, so the mutex gets default security.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SECURITY_ATTRIBUTES
        {
            public int nLength;
            public int lpSecurityDescriptor;
            public int bInheritHandle;
        }

        const int SW_SHOWNOACTIVATE = 3;
        private const int ERROR_ALREADY_EXISTS = 183;

        [DllImport("kernel32", SetLastError = false)]
        static extern int GetLastError();

        /// <summary>
        /// With bInitialOwner false the mutex is never held; only the existence of its name
        /// matters. The returned handle is never closed, so the name lasts until this process
        /// exits.
        /// </summary>
        [DllImport("kernel32")]
        static extern IntPtr CreateMutex(SECURITY_ATTRIBUTES lpMutexAttributes, bool bInitialOwner, string lpName);

        [DllImport("User32.dll")]
        static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        [STAThread]
        public static void Main()
        {

            //程序配置文件
            IniFile file = new IniFile(Application.StartupPath + "\\ini\\Default.ini");
            //程序唯一标示
            IntPtr mutex = CreateMutex(null, false, "ZalteRo");

            // Win32 error 183 means a mutex named "ZalteRo" already exists, so another copy is
            // running. This launch then shows that copy's window and exits instead of opening a
            // second project window.
            if (GetLastError() != ERROR_ALREADY_EXISTS)
            {
                //程序的第一次实例
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                WindowsIdentity wi = WindowsIdentity.GetCurrent();
                WindowsPrincipal wp = new WindowsPrincipal(wi);
                // Run blocks until FrmProject closes, keeping the mutex name alive for the whole
                // session.
                Application.Run(new FrmProject());
            }
            else
            {
                //获得Mutex句柄所属进程的实例信息
                Process instance = RunningInstance();
                // When no other process is found, this launch exits without showing anything.
                if (instance != null) HandleRunningInstance(instance);
            }
        }

        /// <summary>
        /// 获取Mutex句柄所属进程的实例Process对象
        /// </summary>
        /// <returns>实例的Process对象，如果未找到，则返回null</returns>
        private static Process RunningInstance()
        {
            //获取当前进程
            Process current = Process.GetCurrentProcess();

            //遍历与当前进程名称相同的进程列表
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                //忽略当前进程
                if (process.Id == current.Id)
                    continue;

                //确保和Mutex关联的对象也在运行，这是进一步有效的检查
                if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == current.MainModule.FileName)
                {
                    // Returns the first other process that passes the check; Main only tests the
                    // result for null.
                    return process;
                }
            }
            return null;
        }
        /// <summary>
        /// 处理Mutex所属进程实例的显示
        /// </summary>
        /// <param name="instance"></param>
        public static void HandleRunningInstance(Process instance)
        {
            // A null class name matches any top-level window whose title equals
            // CsConst.softwareverson; the instance parameter plays no part in choosing the window.
            IntPtr ptr = FindWindow(null, CsConst.softwareverson);
            // The async call posts the request and does not wait for the other process to respond.
            ShowWindowAsync(ptr, SW_SHOWNOACTIVATE);
        }
    }
}
