/*
 * Holds the application's constants and maps each SntlFileType to the format version it writes and
 * the minimum it accepts.
 */
using System.Windows.Forms;

namespace Calvelin
{
    public class define
    {
        /*===========================================================================*/
        /* 全てのアプリケーションに共通な定数、列挙定義 / definition for all apps   */
        /*===========================================================================*/
        public const int MajorVersion = 0;
        public const int MiddleVersion = 0;
        public const int MinorVersion = 5;
        public const string ApplicationName = "BT885 Update Manager";
        public const string CopyrightMessage = "Copyright(c) 2017 Calvelin Corporation. All rights reserved.";
        public const string BuyerName = "BCDx36HP";

        /// <summary>
        /// Both are tab-separated tag lines in the same layout as the node lines.
        /// </summary>
        public const string SignatureMasterHpdbFile = "File\tHomePatrol Database";
        public const string SignatureExportFile = "File\tHomePatrol Export File";

        /// <summary>
        /// Only MasterHpdb and Hpdb_Config have a format version; any other type, including
        /// HomePatrol_Info, yields 0.
        /// </summary>
        public static decimal FileFormatVersion(SntlFileType type)
        {
            switch (type)
            {
                case SntlFileType.MasterHpdb	: return FormatVersion_MasterHpdb;
                case SntlFileType.Hpdb_Config: return FormatVersion_Hpdb_Config;
                default: return 0;
            }
        }
        /// <summary>
        /// Returns the lowest accepted version for the two database types, and 0 for any other
        /// type.
        /// </summary>
        public static decimal RequireFormatVersion(SntlFileType type)
        {
            switch (type)
            {
                case SntlFileType.MasterHpdb	: return RequireVersion_MasterHpdb;
                case SntlFileType.Hpdb_Config: return RequireVersion_Hpdb_Config;
                default: return 0;
            }
        }
		public const  long LowSpaceSize = 268435456;  //256MB
        public const decimal FormatVersion_MasterHpdb = 1.00m;
        public const decimal RequireVersion_MasterHpdb = 1.00m;
        public const decimal FormatVersion_Hpdb_Config = 1.00m;
        public const decimal RequireVersion_Hpdb_Config = 1.00m;
        public const string FtpServer = @"ftp://ftp.vendor.example/BT885/";
        public const string FtpAccount = "FTP_ACCOUNT";
        public const string FtpPassword = "FTP_PASSWORD";
        public const string PingAddress = "ftp.vendor.example";
    }

    /// <summary>
    /// Kinds of file that carry a SntlFileHeader.
    /// </summary>
    public enum SntlFileType
    {
        /// <summary>
        /// HomePatrol_Info is the type written as the header of scanner.inf.
        /// </summary>
        MasterHpdb, Hpdb_Config, HomePatrol_Info
    };

    public enum UpdateStage
    {
    };
}
