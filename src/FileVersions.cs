/*
 * Merges two sets of content-file versions, one read from the user directory and one from
 * installer files, keeping for each file kind whichever side is newer. Each of the six fields has
 * its own compare helper. The two-argument constructor runs all six on its first argument against
 * its second, then replaces any field still null with a placeholder element, so a merged instance
 * has no null fields.
 */
namespace Calvelin
{
    /// <summary>
    /// コンテンツファイルのバージョン情報を扱うクラス
    /// </summary>
    public class FileVersions
    {
        /// <summary>
        /// On an instance built with the parameterless constructor these fields are null; the
        /// compare helpers treat null on this side as a tie and null on the other side as older.
        /// </summary>
        public HpFirmwareElement ScnFile;
        public HpFirmwareElement WifiFile;
        public HpFirmwareElement ZipFile;
        public HpFirmwareElement CityFile;
        public MasterHpdbFileElement HpdbFile;

        public Version_m_mm_mm_format PcAppFile;

        /// <summary>
        /// Leaves every field null; the merging constructor uses such an instance in place of a
        /// missing first argument.
        /// </summary>
        public FileVersions()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="a">User directory(At HOME PATOL drive)から取得したde fileのversion情報</param>
        /// <param name="b">新規(Installer)ファイルから取得したde fileのversion</param>
        public FileVersions(FileVersions a, FileVersions b)
        {
            // b must not be null, since both this branch and the comparisons below read its
            // fields. Once a is replaced by an empty instance, every comparison returns 0, so b's
            // values are kept again.
            if (a == null)
            {
                // Aがとれないなら、Bをコピーして終了
                ScnFile = b.ScnFile;
                WifiFile = b.WifiFile;
                ZipFile = b.ZipFile;
                CityFile = b.CityFile;
                HpdbFile = b.HpdbFile;
                PcAppFile = b.PcAppFile;
                a = new FileVersions();
            }

            // Aから見てBが新しいなら、Bのタイムスタンプを使えばいいじゃない
            if (a.ScnTimeStampCompareTo(b) > 0)
                ScnFile = a.ScnFile;
            else
                ScnFile = b.ScnFile;

            // Only a strictly newer a wins. On equal versions, or when a's field is null, b's
            // element is taken, so b is preferred on a tie.
            if (a.WifiTableStampCompareTo(b) > 0)
                WifiFile = a.WifiFile;
            else
                WifiFile = b.WifiFile;

            if (a.ZipTableStampCompareTo(b) > 0)
                ZipFile = a.ZipFile;
            else
                ZipFile = b.ZipFile;

            if (a.CityTableStampCompareTo(b) > 0)
                CityFile = a.CityFile;
            else
                CityFile = b.CityFile;

            if (a.HpdbTimeStampCompareTo(b) > 0)
                HpdbFile = a.HpdbFile;
            else
                HpdbFile = b.HpdbFile;

            // Example: a's PcAppFile at 1.13.00 against b's at 1.12.05 makes FirmVersion.CompareTo
            // return 1 at the middle part, so a's element is kept.
            if (a.PcAppTimeStampCompareTo(b) > 0)
                PcAppFile = a.PcAppFile;
            else
                PcAppFile = b.PcAppFile;

            // null 対策
            // 生成はされるが、initialをもてない物事への対策
            // ナルポが起こる可能性があるClass
            // Classの確実な初期化
            if (ScnFile == null)
                ScnFile = new HpFirmwareElement("dummy_V0_00_00.bin");
            if (WifiFile == null)
                WifiFile = new HpFirmwareElement("dummy_wifi_V0_00_00.bin");
            if (ZipFile == null)
                ZipFile = new HpFirmwareElement("dummy_ZipFile_V0_00_00.dat");
            if (CityFile == null)
                CityFile = new HpFirmwareElement("dummy_City_V0_00_00.dat");
            // This placeholder's name does not fit the MM_dd_yyyy pattern that MasterHpdbFileElement
            // parses, so its version is the earliest DateTime.
            if (HpdbFile == null)
                HpdbFile = new MasterHpdbFileElement("MasterHpdb_0001_01_01.gz");
            // Version_m_mm_mm_format reads "dummy_V0_00_00.app" as version 0.00.00.
            if (PcAppFile == null)
                PcAppFile = new Version_m_mm_mm_format("dummy_V0_00_00.app");
        }

        /// <summary>
        /// Returns 0 when this side has no scanner element, even if b has one, and 1 when only b
        /// lacks it; otherwise the two Version values decide. The other five helpers follow the
        /// same pattern for their own field.
        /// </summary>
        public int ScnTimeStampCompareTo(FileVersions b)
        {
            FileVersions a = this;

            if (a.ScnFile == null) return 0;
            if (b.ScnFile == null) return 1;

            return a.ScnFile.Version.CompareTo(b.ScnFile.Version);
        }

        public int WifiTableStampCompareTo(FileVersions b)
        {
            FileVersions a = this;

            if (a.WifiFile == null) return 0;
            if (b.WifiFile == null) return 1;

            return a.WifiFile.Version.CompareTo(b.WifiFile.Version);
        }

        public int PcAppTimeStampCompareTo(FileVersions b)
        {
            FileVersions a = this;

            if (a.PcAppFile == null) return 0;
            if (b.PcAppFile == null) return 1;

            return a.PcAppFile.Version.CompareTo(b.PcAppFile.Version);
        }

        public int ZipTableStampCompareTo(FileVersions b)
        {
            FileVersions a = this;

            if (a.ZipFile == null) return 0;
            if (b.ZipFile == null) return 1;

            return a.ZipFile.Version.CompareTo(b.ZipFile.Version);
        }

        public int CityTableStampCompareTo(FileVersions b)
        {
            FileVersions a = this;

            if (a.CityFile == null) return 0;
            if (b.CityFile == null) return 1;

            return a.CityFile.Version.CompareTo(b.CityFile.Version);
        }

        public int HpdbTimeStampCompareTo(FileVersions b)
        {
            FileVersions a = this;

            if (a.HpdbFile == null) return 0;
            if (b.HpdbFile == null) return 1;

            return a.HpdbFile.Version.CompareTo(b.HpdbFile.Version);
        }
    }
}
