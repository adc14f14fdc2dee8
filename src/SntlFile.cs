/*
 * Holds the program's two shared root paths, UserRoot for the user's files on the PC and
 * TargetRoot for the folder on the scanner's removable drive, and builds the other folder and file
 * paths from them or from the common application-data folder. Initialize must run before the
 * favorite-list paths are used. ChangeTargetRootDirName must run before any target path, drive
 * check or target folder creation. The class also finds removable drives that hold a recognised
 * unit, creates the application-data and target folder trees, warns when the target drive runs low
 * on space and gathers the user's profile and favorite files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Calvelin.Properties;
using Calvelin;

namespace Calvelin
{
	public static class SntlFile
	{
        /// <summary>
        /// ユーザーが変更したパスが完全にDriveかは
        /// わからないので、
        /// </summary>
        public static string UserRoot = null;
        /// <summary>
        /// Stays empty until ChangeTargetRootDirName runs; until then the target getters return
        /// drive-less paths such as "\HPDB".
        /// </summary>
        public static string TargetRoot = "";

		/// <summary>
        /// User変数をセットする
        /// Application change dataがDefaultに変更されていれば
        /// Application Data Dirを再作成する。
		/// </summary>
        public static void Initialize()
        {
            // A saved non-empty SentinelFolder setting wins; otherwise the root falls back to
            // Calvelin\BCDx36HP under the user's Personal (Documents) folder.
            UserRoot = Settings.Default.SentinelFolder;
            if (string.IsNullOrEmpty(UserRoot))
                UserRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                    + "\\Calvelin\\BCDx36HP";
        }

        public static void ChangeUserRoot(string DirName)
        {
            // Both the setting and the live UserRoot are updated, so later path getters use the
            // new folder at once.
            Settings.Default.SentinelFolder = DirName;
            UserRoot = DirName;
        }

		public static void ChangeTargetRootDirName(string drive)
		{
            // Only the text before the first colon is kept, so "E:\" and a SearchHomePatrolDrive
            // display string such as "E: Calvelin ..." both give "E:\BCDx36HP".
            string [] buff = drive.Split( new char [] { ':' });

            if (0 < buff.Length)
            {
                TargetRoot = buff[0] +":\\BCDx36HP";
            }
		}

		/// <summary>
		/// パス名、ファイル名の取得
        /// Home PatrolのRoot Dir
        /// "D:\\BCDx36HP"が返される
		/// </summary>
		public static string GetTargetRootDirName()
		{
            return TargetRoot;
		}

		public static string GetTargetHpdbDirName()
		{
            // The target subfolder paths are plain concatenations onto TargetRoot, for example
            // "E:\BCDx36HP\HPDB".
            return TargetRoot + "\\HPDB";
		}

		public static string GetTargetFavoriteDirName()
		{
            return TargetRoot + "\\favorites_lists";
		}

		public static string GetTargetFirmDirName()
		{
            return TargetRoot + "\\firmware";
		}

        /// <summary>
        /// It is checking whether is it "HomePatrol" that it refers to directory.
        /// </summary>
        /// <param name="bAll">Trueなら全部検索</param>
        /// <returns>見つかったドライブの表示名のリスト</returns>
        static public List<string> SearchHomePatrolDrive(bool bAll)
        {
            // Only removable drives that report ready are examined. A drive counts as a unit when
            // FileHpInfo can load from its BCDx36HP folder. Other drives are listed only when bAll
            // is true, so with bAll false the list can be empty.
            List<string> list = new List<string>();
            DriveInfo[] allDrives = DriveInfo.GetDrives();

            foreach (DriveInfo d in allDrives)
            {
                if (d.DriveType == DriveType.Removable && d.IsReady == true)
                {
                    // dは例"D:\"なので、szDriveにそのまま代入すればよい。（昔はd.nameだったが、
                    // d.nameは、drive名になり”name (D:)”などになる）
                    string szDrive = d.RootDirectory.ToString();
                    FileHpInfo hpinfo = new FileHpInfo(null);

                    if (hpinfo.LoadFromHomePatrol(szDrive + "\\BCDx36HP")) // true; HomePatrol
                    {
                        // The trailing '\\' is trimmed for display; for example, "E: Calvelin
                        // <model>  ( ESN:<esn> )".
                        szDrive = szDrive.TrimEnd('\\')
                            + " Calvelin " + hpinfo.HpiBuyerName + "  ( ESN:" + hpinfo.Esn + " )";
                        list.Add(szDrive);
                    }
                    else if (bAll != false)
                    {
                        try
                        {
                            // If reading VolumeLabel throws, the label is left out. In both cases
                            // the root keeps its trailing backslash, giving for example "E:\MYSD
                            // ( Unknown )".
                            szDrive = szDrive + d.VolumeLabel + "  ( Unknown )";
                        }
                        catch (Exception)
                        {
                            szDrive = szDrive + "  ( Unknown )";
                        }
                        list.Add(szDrive);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// HPDBアップデータ用
        /// PcSentinel.exeが参照しているダウンローダのダウンロード先一時フォルダ
        /// </summary>
        /// <returns></returns>
        public static string GetAppHpdbDirName()
        {
            // The three application-data folders share CommonApplicationData\Calvelin\BT885 and
            // differ only in the last part: Database, Updater or BuiltIn. BuiltIn is the source
            // folder of the factory restore copy.
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + "\\Calvelin\\BT885\\Database";
        }

        /// <summary>
        /// ファームアップデータ用
        /// PcSentinel.exeが参照しているダウンローダのダウンロード先一時フォルダ
        /// </summary>
        /// <returns></returns>
        public static string GetAppUpdaterDirName()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + "\\Calvelin\\BT885\\Updater";
        }

        /// <summary>
        /// PcSentinel.exeが参照しているディレクトリ名の取得
        /// </summary>
        public static string GetAppBuiltInDirName()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + "\\Calvelin\\BT885\\BuiltIn";
        }

		/// <summary>
		/// PC Sentinelの保存するFolder名を取得する
		/// </summary>
		public static string GetFavoriteDirName()
		{
            // UserRoot is null until Initialize runs, and concatenating null yields the relative
            // path "\FavoriteLists", so Initialize must come first.
            return UserRoot + "\\FavoriteLists";
		}

		public static string GetFavoriteConfigName()
		{
            return GetFavoriteDirName() + "\\f_list.cfg";
		}

        /// <summary>
        /// お気に入りファイルのパス名を取得する
        /// </summary>
        public static string GetFavoriteName(string szFile)
        {
            return GetFavoriteDirName() + "\\" + szFile;
        }

        /// <summary>
        /// ファームウェアアップクラスから
        /// データ作成作業を切り離したが
        /// 
        /// AppDataは起動時に作らなければいけないので、
        /// 切り離せないので、残しておく。
        /// </summary>
        public static void CreateAppDataDir()
        {
            string path;

            // Each folder is created only if missing. Directory.CreateDirectory also creates any
            // missing parents, so the Calvelin\BT885 levels appear on the first call.
            path = SntlFile.GetAppUpdaterDirName();
            // フォルダが存在しない場合のみフォルダを作成する
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path = SntlFile.GetAppHpdbDirName();
            // フォルダが存在しない場合のみフォルダを作成する
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path = SntlFile.GetAppBuiltInDirName();
            // フォルダが存在しない場合のみフォルダを作成する
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// HomePatrolドライブに必要なディレクトリを作成する
        /// </summary>
        public static void CreateHomePatrolDir()
        {
            string szPatrol;
            string szBase;

            // szBase keeps the root so each subfolder is built from it. The ten folders are
            // created only where missing, and audio is created before its inner_rec and user_rec
            // subfolders.
            szPatrol = szBase = GetTargetRootDirName();

            if (!Directory.Exists(szPatrol))
            {
                Directory.CreateDirectory(szPatrol);
            }

            szPatrol += "\\HPDB";
            if (!Directory.Exists(szPatrol))
            {
                Directory.CreateDirectory(szPatrol);
            }

            szPatrol = szBase + "\\alert";
            if (!Directory.Exists(szPatrol))
            {
                Directory.CreateDirectory(szPatrol);
            }

            szPatrol = szBase + "\\audio";
            if (!Directory.Exists(szPatrol))
            {
                Directory.CreateDirectory(szPatrol);
            }

            szPatrol = GetTargetRootDirName();
            szPatrol += "\\favorites_lists";
            if (!Directory.Exists(szPatrol))
            {
                Directory.CreateDirectory(szPatrol);
            }

            szPatrol = szBase + "\\firmware";
            if (!Directory.Exists(szPatrol))
            {
                Directory.CreateDirectory(szPatrol);
            }

            szPatrol = szBase + "\\audio\\inner_rec";
            if (!Directory.Exists(szPatrol))
            {
                Directory.CreateDirectory(szPatrol);
            }

            szPatrol = szBase + "\\audio\\user_rec";
            if (!Directory.Exists(szPatrol))
            {
                Directory.CreateDirectory(szPatrol);
            }

            szPatrol = szBase + "\\discovery";
            if (!Directory.Exists(szPatrol))
            {
                Directory.CreateDirectory(szPatrol);
            }

            szPatrol = szBase + "\\activity_log";
            if (!Directory.Exists(szPatrol))
            {
                Directory.CreateDirectory(szPatrol);
            }
        }

        /// <summary>
        /// HomePatrolのドライブ名を取得し
        /// 容量警告表示の処理を実行する
        /// </summary>
        public static void CheckSdFreeSpace()
        {
            string szTgtDrvPath = GetTargetRootDirName();
            // The drive letter is taken from TargetRoot, so "E:\BCDx36HP" is checked as drive
            // "E:". TargetRoot must be set first, because an empty root gives the drive name ":".
            string[] buf = szTgtDrvPath.Split(new char[] { ':' });
            if (0 < buf.Length)
            {
                CheckLowFreeSpace(buf[0] + ":");
            }
        }

        public static void CheckLowFreeSpace(string DriveName)
        {
            string[] buf = DriveName.Split(new char[] { ':' });
            if (0 < buf.Length)
            {
                DriveInfo cDrvInfo = new DriveInfo(buf[0] + ":");
                // Both values are in bytes. Callers get no result back, only the warning when free
                // space is below define.LowSpaceSize.
                if (define.LowSpaceSize > cDrvInfo.AvailableFreeSpace)
                    SentinelMessage.Show(SntlMsgId.LowDiskSpace, SntlMsgLevel.Warning);
            }
        }

        /// <summary>
        /// ユーザーディレクトリに保存されているファイルを返す
        /// ユーザーファイル置き場
        /// 
        /// (../BCDx36HP)
        /// ->Uiniden -> BCDx36HP -> Profile(create when not exist)
        ///                       ->FavoriteLists(create when not exist)
        /// </summary>
        /// <returns>ファイルが存在しないときは空のリストを返す</returns>
        public static List<string> GetSntlUserFiles(string UserRootName)
        {
            // Profile files come first, then FavoriteLists files, each searched recursively. A
            // missing folder adds nothing, so the list is empty when neither folder exists.
            List<string> all = new List<string>();

            // --------------------
            string Path = UserRootName + "\\Profile";
            if (Directory.Exists(Path))
            {
                string[] lst = Directory.GetFiles(Path, "*", SearchOption.AllDirectories);
                if (lst != null)
                    all.AddRange(lst);
            }

            // --------------------
            // Path先でお気に入りを探し、無ければそのまま、有れば追加
            Path = UserRootName + "\\FavoriteLists";
            if (Directory.Exists(Path))
            {
                string[] lst = Directory.GetFiles(Path, "*", SearchOption.AllDirectories);
                if (lst != null)
                    all.AddRange(lst);
            }

            // --------------------
            return all;
        }
	}
}
