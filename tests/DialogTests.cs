using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Calvelin.Tests.Helpers;

namespace Calvelin.Tests
{
    public class DialogTests
    {
        static string Text(Form form, string name)
        {
            return form.Controls.Find(name, true).Single().Text;
        }

        static bool Enabled(Form form, string name)
        {
            return form.Controls.Find(name, true).Single().Enabled;
        }

        [Fact]
        public void InformationDialogShowsTheCardsValues()
        {
            EmptyCard();
            Write(ScannerDir + "/scanner.inf", "Scanner\tBT885\t0123456789ABCD\tV1_02_03\t2\t\tV1_00_00\tV1_00_00\tV0_07\r\n");
            Write(ScannerDir + "/HPDB/hpdb.cfg", "TargetModel\tBCDx36HP\r\nFormatVersion\t1.00\r\nDateModified\t08/16/2026 10:00:00\r\n");

            using (var form = new MediaInfoForm())
            {
                form.Show();
                var drive = new DriveInfo(Card);
                Assert.Equal("BT885", Text(form, "ModelName_Label"));
                Assert.Equal("0123456789ABCD", Text(form, "ESN_Label"));
                Assert.Equal("1.02.03", Text(form, "FirmVersion_Label"));
                Assert.Equal("08/16/2026", Text(form, "DatabaseVersion_Label"));
                Assert.Equal(Card, Text(form, "DriveName_Label"));
                Assert.Equal((drive.TotalSize / 1024d / 1024d).ToString("F1"), Text(form, "TotalSize_Label"));
                Assert.Equal((drive.TotalFreeSpace / 1024d / 1024d).ToString("F1"), Text(form, "FreeSpace_Label"));
                Assert.True(Enabled(form, "UnitInfo_GroupBox") && Enabled(form, "Version_GroupBox"));
            }
        }

        [Fact]
        public void InformationDialogOnACardWithoutScannerInfLeavesUnitAndVersionDisabled()
        {
            EmptyCard();

            using (var form = new MediaInfoForm())
            {
                form.Show();
                Assert.False(Enabled(form, "UnitInfo_GroupBox"));
                Assert.False(Enabled(form, "Version_GroupBox"));
                Assert.True(Enabled(form, "MicroSd_GroupBox"));
                Assert.Equal(Card, Text(form, "DriveName_Label"));
            }
        }

        [Fact]
        public void RestoreEmptiesTheScannerFolderAndCopiesTheBuiltInFiles()
        {
            EmptyCard();
            Write(ScannerDir + "/audio/user_rec/old.wav", "old");
            File.SetAttributes(ScannerDir + "/audio/user_rec/old.wav", FileAttributes.ReadOnly);
            SntlFile.CreateAppDataDir();
            string builtIn = SntlFile.GetAppBuiltInDirName().Replace('\\', '/');
            Write(builtIn + "/HPDB/hpdb.cfg", "factory database");
            Write(builtIn + "/scanner.inf", "factory info");
            try
            {
                var boxes = MessageBoxesOf(() => new RestoreFactorySettingForm().ShowDialog());

                Assert.Equal(new[] { "The factory settings have been restored to the SD card." }, boxes);
                Assert.False(File.Exists(ScannerDir + "/audio/user_rec/old.wav"));
                foreach (var dir in ScannerFolders)
                    Assert.True(Directory.Exists(ScannerDir + "/" + dir), dir);
                Assert.Equal("factory database", File.ReadAllText(ScannerDir + "/HPDB/hpdb.cfg"));
                Assert.Equal("factory info", File.ReadAllText(ScannerDir + "/scanner.inf"));
            }
            finally
            {
                File.Delete(builtIn + "/HPDB/hpdb.cfg");
                File.Delete(builtIn + "/scanner.inf");
            }
        }

        [Fact]
        public void StartWarnsOnlyWhenLessThan256MBIsFree()
        {
            EmptyCard();
            Assert.Empty(MessageBoxesOf(SntlFile.CheckSdFreeSpace));

            string fill = Card + "/fill.bin";
            long size = new DriveInfo(Card).AvailableFreeSpace - define.LowSpaceSize + 1024 * 1024;
            try
            {
                using (var stream = File.Create(fill))
                {
                    var block = new byte[1024 * 1024];
                    for (long written = 0; written < size; written += block.Length)
                        stream.Write(block, 0, block.Length);
                }
                Assert.Equal(new[] { "Less than 256 MB is free on the SD card." }, MessageBoxesOf(SntlFile.CheckSdFreeSpace));
            }
            finally
            {
                File.Delete(fill);
            }
        }
    }
}
