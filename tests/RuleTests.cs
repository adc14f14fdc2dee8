using System;
using System.Collections.Generic;
using Xunit;

namespace Calvelin.Tests
{
    public class RuleTests
    {
        [Theory]
        [InlineData("V1_12", true, "1.12.00")]
        [InlineData("1.12.02hpdb", true, "1.12.02")]
        [InlineData("Version", false, "0.00.00")]
        public void FirmVersionTryParse(string text, bool parsed, string version)
        {
            FirmVersion result;
            Assert.Equal(parsed, FirmVersion.TryParse(text, out result));
            Assert.Equal(version, result.ToString());
        }

        [Theory]
        [InlineData("2.00.00", "1.99.99", 1)]
        [InlineData("1.02.00", "1.03.00", -1)]
        [InlineData("1.02.03", "1.02.03", 0)]
        public void FirmVersionCompareToDecidesOnTheFirstElementThatDiffers(string a, string b, int expected)
        {
            FirmVersion x, y;
            FirmVersion.TryParse(a, out x);
            FirmVersion.TryParse(b, out y);
            Assert.Equal(expected, x.CompareTo(y));
        }

        [Theory]
        [InlineData("BT885_1_02_03.bin", "1.02.03")]
        [InlineData("ZipTable_1_02.dat", "1.02.00")]
        [InlineData("ZipTable_1.dat", "0.00.00")]
        public void HpFirmwareElementNameRules(string name, string version)
        {
            Assert.Equal(version, new HpFirmwareElement(name).Version.ToString());
        }

        [Theory]
        [InlineData("BT885_Updater_1_02_03.app", "1.02.03")]
        [InlineData("Updater_1_02.app", "0.00.00")]
        public void VersionMmmMmFormatNameRules(string name, string version)
        {
            Assert.Equal(version, new Version_m_mm_mm_format(name).Version.ToString());
        }

        [Fact]
        public void MasterHpdbFileElementParsesOnlyATwoTwoFourDate()
        {
            Assert.Equal(new DateTime(2026, 8, 16), new MasterHpdbFileElement("MasterHpdb_08_16_2026.gz").Version);
            Assert.Equal(DateTime.MinValue, new MasterHpdbFileElement("MasterHpdb_2026_08_16.gz").Version);
        }

        [Fact]
        public void SntlLibRules()
        {
            Assert.True(SntlLib.IsAsciiString(null));
            Assert.True(SntlLib.IsAsciiString("Scanner ~"));
            Assert.False(SntlLib.IsAsciiString("a\tb"));

            var names = new List<string> { "Home", "Work" };
            Assert.True(SntlLib.IsExist("Home", names, null));
            Assert.False(SntlLib.IsExist("Home", names, "Home"));
            Assert.False(SntlLib.IsExist("home", names, null));

            DateTime date;
            Assert.True(SntlLib.TryConvertStringToDateTime("08/09/2026 10:00:00", out date));
            Assert.Equal(new DateTime(2026, 8, 9, 10, 0, 0), date);
            Assert.False(SntlLib.TryConvertStringToDateTime("25/12/2026", out date));
        }

        class Item : NoGuiItem
        {
            private readonly string text;
            private readonly bool active;
            public Item(string text, bool active = true) : base(null) { this.text = text; this.active = active; }
            public override bool IsActive() { return active; }
            public override string ToString() { return text; }
            public override string ToHpdbString() { return text; }
            public override void FromHpdb(string sz) { }
        }

        [Fact]
        public void ItemClassCompareOrdersNullThenInactiveThenByText()
        {
            Assert.Equal(1, ItemClass.Compare(new Item("a"), null));
            Assert.Equal(-1, ItemClass.Compare(new Item("z", false), new Item("a")));
            Assert.Equal(1, ItemClass.Compare(new Item("a"), new Item("z", false)));
            Assert.Equal(0, ItemClass.Compare(new Item("a", false), new Item("z", false)));
            Assert.True(ItemClass.Compare(new Item("a"), new Item("b")) < 0);
        }
    }
}
