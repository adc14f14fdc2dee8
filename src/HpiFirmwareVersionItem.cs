namespace Calvelin
{
    /// <summary>
    /// ファームのバージョン
    /// 
    /// -----[node define.]
    /// HP_FIRMWARE_VERSION_V0_03
    /// 
    /// ------------------------
    /// 製品型番		HP-Sentinelパータ記入
    ///					MasterHpdb
    /// BCD136HP		CoolPatrol V1.12
    /// BCDx36			CoolPatrol V2.08
    /// ------------------------
    /// Luftverflucht Patrolを接続すると
    /// "CoolPatrol_ Calvelin_BCD20120328" が取得される。
    /// version.が無い場合は、V0.00とする。
    /// </summary>
    class HpiFirmwareVersionItem : HpiBaseItem
    {
        /// <summary>
        /// FirmwareのバージョンをFirmVersionクラスに格納して
        /// Compareメソッドでモデル間の判別に使用する。
        /// </summary>
        public FirmVersion Version;

        public HpiFirmwareVersionItem(HpDB_Node owner)
            : base(owner)
        {
            TitleName = "Firmware Version";
            // The default Version 0.00.00 agrees with the Data of "0".
            Data = "0";
            Version = new FirmVersion();
        }

        /// <summary>
        /// Hpdbトラスファイルは"CoolPatrol"の行にしかない
        /// Controlが読み込める行は3行しかない昔のデータ部分に載っていないので
        /// FirmVersionクラスに格納して使用する。
        /// </summary>
        /// <param name="sz"></param>
        public override void FromHpdb(string sz)
        {
            Data = sz;
            // The raw text is always kept in Data; when parsing fails, Version is set to 0.00.00,
            // not left as it was.
            FirmVersion.TryParse(sz, out Version);
        }
    }
}
