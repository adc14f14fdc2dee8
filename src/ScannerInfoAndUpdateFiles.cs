/*
 * Reads and writes the tab-separated scanner.inf file, and sorts update files found on disk by the
 * version or date held in their names. SntlDB_Node maps one line to its ItemClass fields: column 0
 * is the command tag, and each later column goes to the FileItems entry at the same position, in
 * both reading and writing. FileHpInfo fixes that order for the "Scanner" line and opens and
 * closes the file around it. UpdateFile puts paths into one list per kind by name prefix and
 * extension, then sorts each list ascending so its last entry is the newest, and can delete the
 * older entries of five kinds.
 */
using System;
using Calvelin_Library;
using System.Text;
using System.IO;
using System.Collections.Generic;

namespace Calvelin
{
    /// <summary>
    /// Holds a major and a minor number; the constructor copies its two arguments into public
    /// fields, which stay writable afterwards.
    /// </summary>
    public class FileFormatVersion
    {
        public uint Major;
        public uint Minor;

        public FileFormatVersion(uint MajorVersion, uint MinorVersion)
        {
            this.Major = MajorVersion;
            this.Minor = MinorVersion;
        }
    }

    /// <summary>
    /// Sentinel Interface database basic node.
    /// hpdbの、<cmd>～[Parameter]＜配下のパラメーター＞の各ノード情報。
    /// 
    /// ＜メモ＞
    /// * hpdbにおいて本質的に意味ある単位（GID、SDG等）
    /// * 配下に＜子パラメーター＞を持つ、持たないに関わらず共通。
    /// * 項目の並びはクラスに依存している。（個々のクラスを参照）
    /// * 項目も個数もデータ型もファイルによって異なる。（hpdb=COSおよびデータベース抜粋、update=Port-O-Matic）
    /// </summary>
    public class SntlDB_Node
    {
        /*===========================================================================*/
        /* メンバ変数 / member variables                                             */
        /*===========================================================================*/
        /// <summary>ノードの項目一覧</summary>
        protected ItemClass[] mFileItems;
        private string szTitle;
        protected string CommandTag;//hpdbでそのノードを表現するコマンド

        internal bool bModified;

        /*===========================================================================*/
        /* メソッド / methods                                                        */
        /*===========================================================================*/


        /* ----------------------------------------------------------- */
        /* プロパティ / property                                       */
        /* ----------------------------------------------------------- */
        /// <summary>コマンド項目プロパティ</summary>
        internal virtual ItemClass[] FileItems
        {
            // The position of each entry in this array is its column in the file, minus one for
            // the tag, so reordering the array changes which column each item reads and writes.
            get { return mFileItems; }
            set { mFileItems = value; }
        }
        #region コンストラクタ等

        public SntlDB_Node()
            : this(null)
        { }

        /// <summary>
        /// Starts with no items and an empty tag, so a subclass must set both before ReadFile
        /// matches any line or WriteFile emits anything.
        /// </summary>
        public SntlDB_Node(SntlDB_Node Parent)
        {
            this.FileItems = null;
            this.CommandTag = "";
            this.bModified = false;
            this.szTitle = "";
        }


        #endregion

        public virtual string Title
        {
            get { return szTitle; }
            set { szTitle = value; }
        }

        /* ----------------------------------------------------------- */
        /* メソッド / method                                           */
        /* ----------------------------------------------------------- */

        /// <summary>
        /// hpdbファイルから読み込みを行う。
        /// </summary>
        /// <param name="CmdTag"></param>
        /// <param name="Parameter"></param>
        public virtual void ReadFile(string CmdTag, string[] Parameter)
        {
            // Lines whose first column is another tag are ignored, so several node types can be
            // offered the same split line.
            if (CmdTag == this.CommandTag)
            {
                for (int i = 0; i < FileItems.Length; i++)
                {
                    // Parameter[0] is the tag, so item i takes column i + 1; with 4 columns, items
                    // 0 to 2 are filled and any further items keep their current values, while
                    // columns beyond the item count are dropped.
                    if (i < Parameter.Length - 1)
                    {
                        FileItems[i].FromHpdb(Parameter[1 + i]);
                    }
                }
            }
        }
        /// <summary>
        /// hpdbファイルに書き込みを行う
        /// </summary>
        /// <param name="hFile"></param>
        public virtual void WriteFile(StreamWriter hFile)
        {
            // A node without items writes nothing at all, not even its tag.
            if (FileItems != null)
            {
                StringBuilder str1 = new StringBuilder(this.CommandTag);

                foreach (ItemClass item in FileItems)
                {
                    // Each field is preceded by a tab, giving the same tag-then-columns layout
                    // that ReadFile expects.
                    str1.Append("\t" + item.ToHpdbString());
                }

                hFile.WriteLine(str1.ToString());
            }
        }

        public virtual string GetCommandTag()
        {
            return CommandTag;
        }

    }
    /// <summary>
    /// Base node that owns a ReserveItem and starts with an empty item list; subclasses replace
    /// both when they define their columns.
    /// </summary>
    public class HpDB_Node : SntlDB_Node
    {
        /*===========================================================================*/
        /* メンバ変数 / member variables                                             */
        /*===========================================================================*/
        internal ReserveItem Reserve;

        /*===========================================================================*/
        /* メソッド / methods                                                        */
        /*===========================================================================*/

        #region コンストラクタ等

        public HpDB_Node(HpDB_Node Parent)
            : base(Parent)
        {
            this.Initialize();
        }

        public HpDB_Node()
        {
            // The parameterless base constructor runs first and sets the tag and items to empty,
            // so Initialize is what leaves FileItems as an empty array rather than null.
            this.Initialize();
        }


        private void Initialize()
        {
            Reserve = new ReserveItem(this);

            // An empty array lets ReadFile run its loop zero times instead of failing on a null
            // list.
            this.FileItems = new ItemClass[] { };
        }

        #endregion

        /* ----------------------------------------------------------- */
        /* メソッド / method                                           */
        /* ----------------------------------------------------------- */
        public virtual void ReadFile(string CmdTag, object MyId, object ParentId, string[] Parameter)
        {
            if (CmdTag == this.CommandTag)
            {
                int Item;
                /* Read File */
                for (Item = 0; Item < FileItems.Length; Item++)
                {
                    // Same column mapping as the base ReadFile: Parameter[0] is the tag and item n
                    // takes Parameter[n + 1] when that column exists.
                    if (Item < Parameter.Length - 1)
                    {
                        FileItems[Item].FromHpdb(Parameter[1 + Item]);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the same tag as GetCommandTag.
        /// </summary>
        public virtual string GetUsdTag()
        {
            return CommandTag;
        }
    }

    /// <summary>
    /// scanner.infを読み込み/書き込みを行うクラス
    /// ファイル保護のため使用を停止
    /// </summary>
    public class FileHpInfo : HpDB_Node
    {
        /*===========================================================================*/
        /* メンバ変数 / member variables                                             */
        /*===========================================================================*/
        /* ----------------------------------------------------------- */
        /* 各ノードの値は、明示的に初期化する。                        */
        /* ----------------------------------------------------------- */

        /* --- HPD       第2階層 --- */
        internal HpiBuyerNameItem           HpiBuyerName;
        internal HpiEsnItem                 HpiEsn;
        internal HpiFirmwareVersionItem     HpiFirmwareVersion;
        internal HpiFirmwareVersionItem     HpiZipCodesVersion;
        internal HpiFirmwareVersionItem     HpiCityNamesVersion;
        internal HpiRegistrationItem        HpiRegistration;
        internal HpiFirmwareVersionItem HpiWifiVersion;

        /*===========================================================================*/
        /* メソッド / methods                                                        */
        /*===========================================================================*/

        #region コンストラクタ等

        public FileHpInfo(HpDB_Node Parent)
        {
            // Both constructors reach the parameterless HpDB_Node constructor first, whose
            // Initialize is then overwritten here.
            this.Initialize(Parent);
        }

        public FileHpInfo()
        {
            this.Initialize(null);
        }

        private void Initialize(HpDB_Node Parent)
        {
            // Each item is created with this node as its owner, and the Reserve built by the base
            // class is replaced by a new one.
            HpiBuyerName = new HpiBuyerNameItem(this);
            HpiEsn = new HpiEsnItem(this);
            HpiFirmwareVersion = new HpiFirmwareVersionItem(this);
            HpiRegistration = new HpiRegistrationItem(this);
            this.HpiZipCodesVersion =new HpiFirmwareVersionItem(this);
            this.HpiCityNamesVersion =new HpiFirmwareVersionItem(this);
            this.HpiWifiVersion =new HpiFirmwareVersionItem(this);
            Reserve = new ReserveItem(this);

            // This order is the column order of the Scanner line: buyer name, ESN, firmware,
            // registration, reserve, then zip, city and Wi-Fi versions in columns 6 to 8. A
            // shorter line, for example one with only 6 columns, fills the first five items and
            // leaves the last three as constructed.
            this.FileItems = new ItemClass[] 
            {
                HpiBuyerName,
                HpiEsn,
                HpiFirmwareVersion,
                HpiRegistration,
                Reserve,
                HpiZipCodesVersion,
                HpiCityNamesVersion,
                HpiWifiVersion
            };

            // Only lines starting with this tag are read, and WriteFile starts its output line
            // with it.
            this.CommandTag = "Scanner";
        }


        #endregion



        /* ----------------------------------------------------------- */
        /* メソッド / method                                           */
        /* ----------------------------------------------------------- */
        /// <summary>
        /// 指定フォルダからscanner.infを読み込む
        /// </summary>
        /// <param name="Dir"></param>
        /// <returns></returns>
        public bool LoadFromHomePatrol(string Dir)
        {
            bool ReadFlag = false;
            // The path is built with a backslash separator appended to Dir.
            string FilePath = Dir + @"\scanner.inf";
            StreamReader rFile = null;
            
            try
            {
                // A missing file is not an error: the method returns false and leaves all items
                // unchanged.
                if (System.IO.File.Exists(FilePath))
                {
                    rFile = new StreamReader(FilePath, System.Text.Encoding.ASCII);
                    string Line;
                    string[] cmd;
                    while ((Line = rFile.ReadLine()) != null)
                    {
                        cmd = Line.Split('\t');
                        // Other lines, such as the header written by SaveToHomePatrol, are
                        // skipped; if several Scanner lines exist, each one overwrites the fields
                        // the one before it set.
                        if (cmd[0] == this.CommandTag)
                        {
                            this.ReadFile(cmd[0], null, null, cmd);
                            // True once at least one Scanner line has been read.
                            ReadFlag = true;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any read or parse failure is rethrown as an ApplicationException carrying only
                // the original message.
                throw new ApplicationException(e.Message);
            }
            finally
            {
                // Closes the reader on both the normal and the exception path.
                if (rFile != null) rFile.Close();
            }

            return ReadFlag;
        }
        /// <summary>
        /// 指定フォルダにscanner.infを出力する
        /// </summary>
        /// <param name="Dir"></param>
        /// <returns></returns>
        public bool SaveToHomePatrol(string Dir)
        {
            bool WriteFlag = false;
            string FilePath = Dir + @"\scanner.inf";
            System.IO.StreamWriter wFile = null;

            try
            {
                /* ファイルを開く */
                wFile = new System.IO.StreamWriter(FilePath, false, System.Text.Encoding.ASCII);
                // The file is overwritten, so it holds just the header and then the Scanner line.
                Calvelin.SntlFileHeader.Write(wFile, Calvelin.SntlFileType.HomePatrol_Info);
               
                /* ファイルを書き込む */
                this.WriteFile(wFile);
                // The method either returns true or throws an ApplicationException, so callers
                // never see false from it.
                WriteFlag = true;
            }
            catch (System.Exception e)
            {
                throw new ApplicationException(e.Message);
            }
            finally
            {
                if (wFile != null) wFile.Close();
            }
            return WriteFlag;
        }


        /* ------------------------------------------------------------ */
        /* プロパティ                                                   */
        /* ------------------------------------------------------------ */
        public string           BuyerName          {get {return HpiBuyerName.ToString();}}
        /// <summary>
        /// Only four of the eight items are exposed, each as the string its ItemClass produces.
        /// </summary>
        public string           Esn                {get {return HpiEsn.ToString();}}
        public string           Firmware           {get {return HpiFirmwareVersion.ToString();}}
        public string           Registration       {get {return HpiRegistration.ToString();}}
    }

    /// <summary>
    /// Groups candidate update files by kind. Each kind keeps its own sorted list, so the newest
    /// entry is the last one.
    /// </summary>
    public class UpdateFile
    {
        private string ModelName;
        /// <summary>
        /// Lists are created at field initialisation, so every kind is present and simply empty
        /// when no file matches.
        /// </summary>
        public HpFirmwareFile FirmwareFiles = new HpFirmwareFile();
        public HpFirmwareFile WiFiFiles = new HpFirmwareFile();
        public HpFirmwareFile ZipFiles  = new HpFirmwareFile();
        public HpFirmwareFile CityFiles = new HpFirmwareFile();
        public MasterHpdbFile MasterHpdbFiles = new MasterHpdbFile();
        public PcApplicationFile PcApplicationFile = new PcApplicationFile();
        /// <summary>
        /// ファイルリストから条件に合致するファイルをピックアップして作成する
        /// </summary>
        /// <param name="ModelName"></param>
        /// <param name="FileNames"></param>
        public UpdateFile(string ModelName, List<string> FileNames)
        {
            this.Initialize(ModelName, FileNames);
        }
        /// <summary>
        /// 指定ディレクトリの条件に合致するファイルをピックアップして作成する
        /// </summary>
        /// <param name="ModelName"></param>
        /// <param name="DirName"></param>
        public UpdateFile(string ModelName, string DirName)
        {
            var FileList = new List<string>();
            // Searches all subdirectories, so matching files anywhere under DirName are collected
            // with their full paths.
            FileList.AddRange(System.IO.Directory.GetFiles(DirName, "*", System.IO.SearchOption.AllDirectories));
            this.Initialize(ModelName, FileList);
        }

        /// <summary>
        /// 条件に合致するファイルをピックアップして作成する
        /// </summary>
        /// <param name="ModelName"></param>
        /// <param name="FileNames"></param>
        private void Initialize(string ModelName, List<string> FileNames)
        {
            // ModelName must not be null; matching is case-insensitive because both names and
            // prefixes are upper-cased. An empty model name matches every .BIN file, since IndexOf
            // of an empty string returns 0.
            this.ModelName = ModelName.ToUpper();
            foreach (var FileName in FileNames)
            {
                // Only the file name without directory or extension is tested, so folder names
                // never affect the kind.
                var fFileName = System.IO.Path.GetFileNameWithoutExtension(FileName).ToUpper();
                var fExtension = System.IO.Path.GetExtension(FileName).ToUpper();
                // IndexOf(...) == 0 means the name starts with the prefix; for model "bt885",
                // "bt885_1_02_03.bin" becomes firmware. The checks are independent, so a name
                // matching two prefixes is added to both lists.
                if ((fFileName.IndexOf(this.ModelName) == 0) && (fExtension == ".BIN"))
                {
                    FirmwareFiles.Append(FileName);
                }
				if ((fFileName.IndexOf("BC-WF1_") == 0) && (fExtension == ".BIN"))
				{
					WiFiFiles.Append(FileName);
				}
                if ((fFileName.IndexOf("MASTERHPDB_") == 0) && (fExtension == ".GZ"))
                {
                    MasterHpdbFiles.Append(FileName);
                }
                if ((fFileName.IndexOf("BT885_UPDATER") == 0) && (fExtension == ".APP"))
                {
                    PcApplicationFile.Append(FileName);
                }
                if ((fFileName.IndexOf("ZIPTABLE_") == 0) && (fExtension == ".DAT"))
                {
                    ZipFiles.Append(FileName);
                }
                if ((fFileName.IndexOf("CITYTABLE_") == 0) && (fExtension == ".DAT"))
                {
                    CityFiles.Append(FileName);
                }
            }
            // Sorting must follow all Append calls, because GetNewest and GetOldFiles assume the
            // last element is the newest.
            FirmwareFiles.SortByVersion();
			WiFiFiles.SortByVersion();
            ZipFiles.SortByVersion();
            CityFiles.SortByVersion();
            MasterHpdbFiles.SortByVersion();
            PcApplicationFile.SortByVersion();
        }

        public FileVersions GetNewestFileList()
        {
            FileVersions versions = new FileVersions();

            // Each entry is null when no file of that kind was found.
            versions.ScnFile = FirmwareFiles.GetNewest();
            versions.WifiFile = WiFiFiles.GetNewest();
            versions.ZipFile = ZipFiles.GetNewest();
            versions.CityFile = CityFiles.GetNewest();
            versions.HpdbFile = MasterHpdbFiles.GetNewest();
            versions.PcAppFile = PcApplicationFile.GetNewest();

            return versions;
        }

        /// <summary>
        /// フォルダ内のipファイルのうち最新以外を削除する
        /// </summary>
        /// <param name="Dir"></param>
        /// <param name="ModelName"></param>
        public static void DeleteOldFiles(string Dir, string ModelName)
        {
            List<string> FileNames = new List<string>();
            FileNames.AddRange(System.IO.Directory.GetFiles(Dir, "*", System.IO.SearchOption.AllDirectories));
            // Builds a fresh classification of everything under Dir, so files appended elsewhere
            // play no part here.
            var UpdateFile = new UpdateFile(ModelName, FileNames);

            // For each list, every entry except the newest is deleted; a list with zero or one
            // entry deletes nothing.
            List<HpFirmwareElement> fElZip = UpdateFile.ZipFiles.GetOldFiles();
            foreach (var fElement in fElZip)
            {
                FileLib.ForceDelete(fElement.FileName);
            }
            List<HpFirmwareElement> fElCity = UpdateFile.CityFiles.GetOldFiles();
            foreach (var fElement in fElCity)
            {
                FileLib.ForceDelete(fElement.FileName);
            }
            List<HpFirmwareElement> fElScn = UpdateFile.FirmwareFiles.GetOldFiles();
            foreach (var fElement in fElScn)
            {
                FileLib.ForceDelete(fElement.FileName);
            }
            List<HpFirmwareElement> fElScnWifi = UpdateFile.WiFiFiles.GetOldFiles();
            foreach (var fElement in fElScnWifi)
            {
                FileLib.ForceDelete(fElement.FileName);
            }
            // Files of the PC application kind are not deleted by this method.
            List<MasterHpdbFileElement> fElDB = UpdateFile.MasterHpdbFiles.GetOldFiles();
            foreach (var fElement in fElDB)
            {
                FileLib.ForceDelete(fElement.FileName);
            }
        }
    }
    //HomePatrolの検索テーブルファイルのリスト
    public class HpFirmwareFile
    {
        /// <summary>
        /// Stays in insertion order until SortByVersion is called.
        /// </summary>
        public List<HpFirmwareElement> ScnList = new List<HpFirmwareElement>();

        public void Append(string FileName)
        {
            ScnList.Add(new HpFirmwareElement(FileName));
        }
        public void SortByVersion()
        {
            ScnList.Sort(CompareOrderVersion);
        }
        public HpFirmwareElement GetNewest()
        {
            if (ScnList.Count == 0) return null;
            // Last element is the highest version only after SortByVersion has run.
            return ScnList[ScnList.Count - 1];
        }
        public List<HpFirmwareElement> GetOldFiles()
        {
            List<HpFirmwareElement> files = new List<HpFirmwareElement>();
            // Works on a copy, so removing the newest entry leaves ScnList unchanged.
            files.AddRange(ScnList);
            if (files.Count > 0)
            {
                files.RemoveAt(files.Count - 1);
            }
            return files;
        }
        /// <summary>
        /// HpFirmwareElement を Version順に並び替える
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        static int CompareOrderVersion<T>(T x, T y)
            where T : HpFirmwareElement
        {
            if (x == null && y == null) return 0;
            // Null entries sort before all others.
            if (x == null) return -1;
            if (y == null) return 1;
            int ret = x.Version.CompareTo(y.Version);
            if (ret != 0) return ret;
            // Equal versions are ordered by full path, so the sort order is the same on every run.
            return string.Compare(x.FileName, y.FileName);
        }
    }
    //HomePatrolの検索テーブルファイル名
    public class HpFirmwareElement
    {
        public string FileName;
        public FirmVersion Version = new FirmVersion();
        public HpFirmwareElement(string FileName)
        {
            this.FileName = FileName;
            // The full path is split, but only the trailing pieces are used, counted back from the
            // extension.
            var fParseName = FileName.Split('_', '.');
            int i = fParseName.Length;
            if (i >= 5)
            {
                // With five or more pieces the three before the extension form the version, for
                // example "ZIPTABLE_1_02_03.DAT" gives pieces ZIPTABLE, 1, 02, 03, DAT and version
                // "1.02.03".
                string fVersion = fParseName[i - 4] + "." + fParseName[i - 3] + "." + fParseName[i - 2];
                // The out argument replaces the default Version even when parsing fails; what it
                // then holds is set by FirmVersion.TryParse.
                FirmVersion.TryParse(fVersion, out this.Version);
            }
            else if (i >= 4)
            {
                // With exactly four pieces, two numbers are used and ".00" is appended, so
                // "X_1_02.DAT" gives "1.02.00"; with fewer pieces Version stays at its default.
                string fVersion = fParseName[i - 3] + "." + fParseName[i - 2] + ".00";
                FirmVersion.TryParse(fVersion, out this.Version);
            }
            
        }
    }
    //HomePatrolのマスターデータベースファイルのリスト
    public class MasterHpdbFile
    {
        private List<MasterHpdbFileElement> MasterFileList = new List<MasterHpdbFileElement>();

        public void Append(string FileName)
        {
            MasterFileList.Add(new MasterHpdbFileElement(FileName));
        }
        public void SortByVersion()
        {
            // Like HpFirmwareFile, the list must be sorted before GetNewest or GetOldFiles is
            // used.
            MasterFileList.Sort(CompareOrderVersion);
        }
        public MasterHpdbFileElement GetNewest()
        {
            if (MasterFileList.Count == 0) return null;
            return MasterFileList[MasterFileList.Count - 1];
        }
        public List<MasterHpdbFileElement> GetOldFiles()
        {
            List<MasterHpdbFileElement> files = new List<MasterHpdbFileElement>();
            files.AddRange(MasterFileList);
            if (files.Count > 0) files.RemoveAt(files.Count - 1);
            return files;
        }
        /// <summary>
        /// MasterHpdb を Version順に並び替える
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        static int CompareOrderVersion<T>(T x, T y)
            where T : MasterHpdbFileElement
        {
            if (x == null && y == null) return 0;
            if (x == null) return -1;
            if (y == null) return 1;
            // Entries are ordered by their DateTime, then by path when the dates are equal.
            if (x.Version > y.Version) return 1;
            if (x.Version < y.Version) return -1;
            return string.Compare(x.FileName, y.FileName);
        }
    }
    //HomePatrolのマスターデータベースファイル名
    public class MasterHpdbFileElement
    {
        public string FileName;
        public DateTime Version;
        public MasterHpdbFileElement(string FileName)
        {
            this.FileName = FileName;
            // DateTime's default is the earliest possible value, so names that do not parse sort
            // before every dated file.
            this.Version = new DateTime();
            //MasterHpdb_090816_0300
            var fParseName = FileName.Split('_', '.');
            int i = fParseName.Length;
            // Requires at least five pieces, and the three before the extension must be 2, 2 and 4
            // characters long, as in "MASTERHPDB_08_16_2009.GZ".
            if ((i >= 5) 
                && (fParseName[i - 4].Length == 2)
                && (fParseName[i - 3].Length == 2)
                && (fParseName[i - 2].Length == 4))
            {
                // The three pieces are joined with slashes, giving "08/16/2009" for the example
                // above, and handed to SntlLib for conversion.
                string fVersion = fParseName[i - 4] + "/" + fParseName[i - 3] + "/" + fParseName[i - 2];
                SntlLib.TryConvertStringToDateTime(fVersion, out this.Version);
            }
        }
    }
    public class PcApplicationFile
    {
        /// <summary>
        /// Stays unsorted until SortByVersion runs; GetNewest relies on that sort.
        /// </summary>
        public List<Version_m_mm_mm_format> FilesList = new List<Version_m_mm_mm_format>();

        public void Append(string FileName)
        {
            FilesList.Add(new Version_m_mm_mm_format(FileName));
        }
        public void SortByVersion()
        {
            FilesList.Sort(CompareOrderVersion);
        }
        public Version_m_mm_mm_format GetNewest()
        {
            if (FilesList.Count == 0) return null;
            return FilesList[FilesList.Count - 1];
        }
        /// <summary>
        /// Builds a new element with an empty file name, each time it is read, whose version is the
        /// define constants, so it can be compared with file entries through the same Version type.
        /// </summary>
        public static Version_m_mm_mm_format CurrentVersion
        {
            get
            { 
                Version_m_mm_mm_format ver = new Version_m_mm_mm_format("");
				ver.Version.Major    = define.MajorVersion;
				ver.Version.Middle   = define.MiddleVersion;
				ver.Version.Minor    = define.MinorVersion;
                return ver; 
            }
        }

        /// <summary>
        /// Returns a copy without the newest entry; it is empty when the list has zero or one
        /// element.
        /// </summary>
        public List<Version_m_mm_mm_format> GetOldFiles()
        {
            List<Version_m_mm_mm_format> files = new List<Version_m_mm_mm_format>();
            files.AddRange(FilesList);
            if (files.Count > 0)
            {
                files.RemoveAt(files.Count - 1);
            }
            return files;
        }
        /// <summary>
        /// Version_m_mm_mm_format を Version順に並び替える
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        static int CompareOrderVersion<T>(T x, T y)
            where T : Version_m_mm_mm_format
        {
            if (x == null && y == null) return 0;
            if (x == null) return -1;
            if (y == null) return 1;
            // Null first, then by version, then by path for equal versions, matching the other two
            // lists.
            int ret = x.Version.CompareTo(y.Version);
            if (ret != 0) return ret;
            return string.Compare(x.FileName, y.FileName);
        }
    }

}
