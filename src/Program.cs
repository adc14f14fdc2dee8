using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvelin
{
    static class Program
    {
        /// <summary>
        /// args[0] names the scanner's drive, else the first scanner drive found is used;
        /// args[1] "restore" restores the factory settings instead of showing the information.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SntlFile.Initialize();
            SntlFile.CreateAppDataDir();

            string drive = null;
            if (args.Length > 0)
                drive = args[0];
            else
            {
                List<string> drives = SntlFile.SearchHomePatrolDrive(false);
                if (drives.Count > 0) drive = drives[0];
            }
            if (drive == null)
            {
                SentinelMessage.Show(SntlMsgId.FirstStartupMessage, SntlMsgLevel.Information);
                return;
            }

            SntlFile.ChangeTargetRootDirName(drive);
            SntlFile.CheckSdFreeSpace();

            if (args.Length > 1 && args[1] == "restore")
                Application.Run(new RestoreFactorySettingForm());
            else
                Application.Run(new MediaInfoForm());
        }
    }
}
