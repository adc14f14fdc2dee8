namespace Calvelin
{
    /// <summary>
    /// 機種名
    /// 
    /// パータ未記入の為、パータはタブになる。表記したHp1Sentinelにリリース時にこの部分を解釈していないVerが存在している。
    /// Hp1Sentinelの最終リリース予定のVer1.17(予定)時には表記されるが、中途リリースの事を考慮して互換性を考えることを記載
    /// -----[node define.]
    /// パータ名称OEM_Model_NAME_Vnof
    /// CoolPatrol
    /// パータ型番OEMModelNAME
    /// ------------------------
    /// 製品				試作品			量産品          HP-Sentinelパータ記入
    /// ------------------------
    /// BCD136HP
    ///					dummy			MasterHpdb
    ///					BCDx36HP		Calvelin_BCDx36HP
    ///	SSD536HP		<<新>>
    ///					SSD536HP		CoolPatrol_Calvelin_BCD536HP +  LocalStart
    ///
    /// OEMModelNAMEは定義する配列内にあるかを確認する(宣言が長くなるが)
    /// </summary>
    class HpiBuyerNameItem : HpiBaseItem
    {
        public HpiBuyerNameItem(HpDB_Node owner)
            : base(owner)
        {
            // The default stays "Unknown" until FromHpdb sets a value, and that default is what
            // the drive list shows.
            TitleName = "Model";
            Data = "Unknown";
        }
    }
}
