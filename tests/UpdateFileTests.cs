using System;
using System.IO;
using System.Linq;
using Xunit;
using static Calvelin.Tests.Helpers;

namespace Calvelin.Tests
{
    public class UpdateFileTests
    {
        static readonly string[] Newest =
        {
            "bt885_1_10_00.BIN", "BC-WF1_0_08_00.bin", "ZipTable_1_02.dat", "CityTable_1_03.dat",
            "MasterHpdb_08_16_2026.gz", "BT885_Updater_0_00_06.app"
        };
        static readonly string[] Older =
        {
            "BT885_1_09_05.bin", "BC-WF1_0_07_09.bin", "ZipTable_1_01.dat", "CityTable_0_99.dat",
            "MasterHpdb_12_31_2025.gz", "BT885_Updater_0_00_05.app"
        };

        static string Catalogue()
        {
            string dir = TempDir();
            foreach (var name in Newest.Take(3).Concat(Older.Skip(3)))
                Write(dir + "/" + name, name);
            foreach (var name in Older.Take(3).Concat(Newest.Skip(3)).Concat(new[] { "readme.txt" }))
                Write(dir + "/sub/" + name, name);
            return dir;
        }

        [Fact]
        public void GetNewestFileListGivesTheNewestOfEachKind()
        {
            var versions = new UpdateFile("BT885", Catalogue()).GetNewestFileList();
            var names = new[] { versions.ScnFile.FileName, versions.WifiFile.FileName, versions.ZipFile.FileName,
                versions.CityFile.FileName, versions.HpdbFile.FileName, versions.PcAppFile.FileName };
            Assert.Equal(Newest, names.Select(Path.GetFileName));
        }

        [Fact]
        public void DeleteOldFilesKeepsTheNewestOfEachKindAndEveryApp()
        {
            string dir = Catalogue();
            UpdateFile.DeleteOldFiles(dir, "BT885");
            var left = Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(n => n);
            Assert.Equal(Newest.Concat(new[] { "BT885_Updater_0_00_05.app", "readme.txt" }).OrderBy(n => n), left);
        }

        static FileVersions Versions(string scn, string hpdb)
        {
            return new FileVersions
            {
                ScnFile = scn == null ? null : new HpFirmwareElement(scn),
                HpdbFile = hpdb == null ? null : new MasterHpdbFileElement(hpdb)
            };
        }

        [Fact]
        public void FileVersionsKeepsTheNewerOfEachKindOrAPlaceholder()
        {
            var a = Versions("BT885_1_10_00.bin", "MasterHpdb_01_02_2026.gz");
            var b = Versions("BT885_1_09_00.bin", "MasterHpdb_08_16_2026.gz");

            var both = new FileVersions(a, b);
            Assert.Same(a.ScnFile, both.ScnFile);
            Assert.Same(b.HpdbFile, both.HpdbFile);

            var onlyB = new FileVersions(null, b);
            Assert.Same(b.ScnFile, onlyB.ScnFile);
            Assert.Same(b.HpdbFile, onlyB.HpdbFile);

            var neither = new FileVersions(new FileVersions(), new FileVersions());
            Assert.Equal("0.00.00", neither.ScnFile.Version.ToString());
            Assert.Equal("0.00.00", neither.ZipFile.Version.ToString());
            Assert.Equal("0.00.00", neither.PcAppFile.Version.ToString());
            Assert.Equal(DateTime.MinValue, neither.HpdbFile.Version);
        }

        [Fact]
        public void TargetVersionReadsTheTargetAndMergesOnlyANewerFirmware()
        {
            SntlFile.TargetRoot = TempDir();
            Write(SntlFile.TargetRoot + "/scanner.inf", "Scanner\tBT885\tESN\tV1_02_03\t2\t\tV1_05_00\tV1_06_00\tV0_07\r\n");
            Write(SntlFile.TargetRoot + "/HPDB/hpdb.cfg", "TargetModel\tBCDx36HP\r\nFormatVersion\t1.00\r\nDateModified\t08/09/2026 10:00:00\r\n");

            var target = new TargetVersion();
            target.GetVersions();
            Assert.Equal("BT885", target.ModelName);
            Assert.Equal(new[] { "1.02.03", "1.05.00", "1.06.00" }, new[] { target.ScnVersion, target.ZipVersion, target.CityVersion }.Select(v => v.ToString()));
            Assert.Equal(new DateTime(2026, 8, 9, 10, 0, 0), target.HpdbVersion);

            target.Merge(Versions("BT885_1_02_00.bin", null));
            Assert.Equal("1.02.03", target.ScnVersion.ToString());
            target.Merge(Versions("BT885_1_03_00.bin", null));
            Assert.Equal("1.03.00", target.ScnVersion.ToString());
        }
    }
}
