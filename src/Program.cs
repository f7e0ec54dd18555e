/*
 * Fills a shared table that pairs each ActsStatus with its display text, then starts the Windows
 * Forms message loop on a new MainForm. Run returns only when that form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WiFiModuleProtocolTester
{
    static class Program
    {
        /// <summary>
        /// This list is static and is filled once at the top of Main, so all six entries exist
        /// before any form is created.
        /// </summary>
        public static List<Tuple<ActsStatus, String>> ActsStatusList = new List<Tuple<ActsStatus, string>>();
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            ActsStatusList.Add(new Tuple<ActsStatus,string>(ActsStatus.None, "无菜谱下发"));
            ActsStatusList.Add(new Tuple<ActsStatus, string>(ActsStatus.NoExecuting, "菜谱未执行"));
            ActsStatusList.Add(new Tuple<ActsStatus, string>(ActsStatus.Pause, "步骤暂停"));
            ActsStatusList.Add(new Tuple<ActsStatus, string>(ActsStatus.Executing, "步骤执行中"));
            ActsStatusList.Add(new Tuple<ActsStatus, string>(ActsStatus.Finish, "步骤完成"));
            ActsStatusList.Add(new Tuple<ActsStatus, string>(ActsStatus.PauseAfterFinished, "完成后暂停"));

            // Both rendering settings must be applied before the first control is created, which
            // means before Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
