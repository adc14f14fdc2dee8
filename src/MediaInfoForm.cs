/*
 * Shows unit, version and storage details for the drive whose root matches the target directory
 * from SntlFile. On load, all three group boxes start disabled. A matching drive enables the
 * storage box, and the unit and version boxes are enabled only when the unit file loads and gives
 * a buyer name other than "Unknown".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace Calvelin
{
    public partial class MediaInfoForm : Form
    {
        public MediaInfoForm()
        {
            InitializeComponent();
        }

        private void MediaInfoForm_Load(object sender, EventArgs e)
        {
            string pDriveName = SntlFile.GetTargetRootDirName();
            // Remove(3) keeps the first three characters, so "E:\Foo" becomes "E:\", the form
            // RootDirectory.ToString() gives below; the path needs at least three characters.
            string shortDriveName = pDriveName.Remove(3);

            DriveInfo[] Drives = DriveInfo.GetDrives();

            UnitInfo_GroupBox.Enabled = false;
            Version_GroupBox.Enabled = false;
            MicroSd_GroupBox.Enabled = false;

            foreach (DriveInfo d in Drives)
            {
                string localDriveName = d.RootDirectory.ToString();
                if (localDriveName == shortDriveName)
                {
                    FileHpInfo local_hpinfo = new FileHpInfo(null);
                    // If this check fails, the storage labels below are still filled.
                    if ((local_hpinfo.LoadFromHomePatrol(localDriveName + "\\BCDx36HP") == true)
                     && (local_hpinfo.BuyerName != "Unknown"))
                    {
                        ModelName_Label.Text   = local_hpinfo.BuyerName;
                        FirmVersion_Label.Text = local_hpinfo.HpiFirmwareVersion.Version.ToString();
                        ESN_Label.Text         = local_hpinfo.Esn;

                        TargetVersion nowVersion = new TargetVersion();
                        nowVersion.GetVersions();
                        DatabaseVersion_Label.Text = nowVersion.HpdbVersion.ToString("MM/dd/yyyy");

                        UnitInfo_GroupBox.Enabled = true;
                        Version_GroupBox.Enabled = true;
                    }
                    MicroSd_GroupBox.Enabled = true;
                    DriveName_Label.Text = shortDriveName;
                    // Dividing bytes by 1024 twice gives megabytes; for example, 2,147,483,648
                    // bytes displays as "2048.0" with format F1.
                    double Mega = d.TotalSize / 1024d / 1024d;
                    TotalSize_Label.Text = Mega.ToString("F1");

                    double free_space = d.TotalFreeSpace / 1024d / 1024d;
                     FreeSpace_Label.Text = free_space.ToString("F1");
                }
            }
        }
    }
}
