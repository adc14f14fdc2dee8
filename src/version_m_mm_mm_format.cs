/*
 * Takes the three tokens before the extension of an underscore-separated file name and parses them
 * as a FirmVersion: "dummy_V0_00_00.app" becomes "V0.00.00", read as 0.00.00. Names with fewer
 * than five tokens keep 0.00.00.
 */
namespace Calvelin
{
    /// <summary>
    /// Fileから[0-9]+_[0-9]+_[0-9]+の形式の文字列を取り出し、バージョンクラスに格納するクラス
    /// </summary>
    public class Version_m_mm_mm_format
    {
        public string FileName;
        public FirmVersion Version = new FirmVersion();

        public Version_m_mm_mm_format(string FileName)
        {
            this.FileName = FileName;

            var arry = FileName.Split(new char[] {'_', '.'});
            int count = arry.Length;

            if (5 <= count)
            {
                string version = arry[count - 4] + "." + arry[count - 3] + "." + arry[count - 2];
                // StringのVersionをFirmVersionに変換する
                FirmVersion.TryParse(version, out Version);
            }
        }
    }
}
