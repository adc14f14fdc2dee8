using System;
using System.IO;
using Xunit;
using static Calvelin.Tests.Helpers;

namespace Calvelin.Tests
{
    public class ScannerFileTests
    {
        static void AssertFields(FileHpInfo info)
        {
            Assert.Equal("BT885", info.BuyerName);
            Assert.Equal("0123456789ABCD", info.Esn);
            Assert.Equal("V1_02_03", info.Firmware);
            Assert.Equal("1.02.03", info.HpiFirmwareVersion.Version.ToString());
            Assert.Equal("2", info.Registration);
            Assert.Equal("RSV", info.Reserve.ToString());
            Assert.Equal("1.05.00", info.HpiZipCodesVersion.Version.ToString());
            Assert.Equal("1.06.00", info.HpiCityNamesVersion.Version.ToString());
            Assert.Equal("0.07.00", info.HpiWifiVersion.Version.ToString());
        }

        [Fact]
        public void ScannerInfReadsEachFieldAndSaveWritesItBackOverTheOldFile()
        {
            string from = TempDir(), to = TempDir();
            Write(from + "/scanner.inf", "TargetModel\tBCDx36HP\r\nScanner\tBT885\t0123456789ABCD\tV1_02_03\t2\tRSV\tV1_05_00\tV1_06_00\tV0_07\r\n");
            var info = new FileHpInfo();
            Assert.True(info.LoadFromHomePatrol(from));
            AssertFields(info);

            info.SaveToHomePatrol(to);
            info.SaveToHomePatrol(to);
            Assert.Equal(new[] { "TargetModel\tBCDx36HP", "FormatVersion\t0.00", "Scanner\tBT885\t0123456789ABCD\tV1_02_03\t2\tRSV\tV1_05_00\tV1_06_00\tV0_07" },
                File.ReadAllLines(to + "/scanner.inf"));
            var again = new FileHpInfo();
            Assert.True(again.LoadFromHomePatrol(to));
            AssertFields(again);
        }

        [Fact]
        public void AFolderWithoutScannerInfGivesFalseAndTheDefaults()
        {
            var info = new FileHpInfo();
            Assert.False(info.LoadFromHomePatrol(TempDir()));
            Assert.Equal("Unknown", info.BuyerName);
            Assert.Equal("XXXXXXXXXXXXXX", info.Esn);
            Assert.Equal("0.00.00", info.HpiFirmwareVersion.Version.ToString());
        }

        [Fact]
        public void HeaderWrittenIsReadBackWithTheDateMonthFirst()
        {
            string file = TempDir() + "/hpdb.cfg";
            using (var writer = new StreamWriter(file))
            {
                SntlFileHeader.Write(writer, SntlFileType.Hpdb_Config);
                writer.WriteLine("DateModified\t08/09/2026 10:11:12");
            }
            var header = new SntlFileHeader(SntlFileType.Hpdb_Config);
            header.ReadFile(file);
            Assert.Equal("BCDx36HP", header.TargetModel);
            Assert.Equal(1.00m, header.FormatVersion);
            Assert.Equal(new DateTime(2026, 8, 9, 10, 11, 12), header.TimeStamp);
        }

        [Theory]
        [InlineData("TargetModel\tOther\r\nFormatVersion\t1.00\r\n", "Mismatch Model name.")]
        [InlineData("TargetModel\tBCDx36HP\r\nFormatVersion\t0.99\r\n", "Mismatch File format version.")]
        [InlineData("\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\nFormatVersion\t1.00\r\nTargetModel\tBCDx36HP\r\n", "Mismatch Model name.")]
        public void HeaderOfAnotherModelAnOlderFormatOrPastTheTenthLineIsRefused(string text, string message)
        {
            string file = TempDir() + "/hpdb.cfg";
            File.WriteAllText(file, text);
            var e = Assert.Throws<ApplicationException>(() => new SntlFileHeader(SntlFileType.Hpdb_Config).ReadFile(file));
            Assert.Equal(message, e.Message);
        }
    }
}
