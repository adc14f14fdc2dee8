namespace Calvelin
{
    /// <summary>
    /// HomePatrolのバージョン
    /// 
    /// -----[node define.]
    /// レジストレーション							HP-Sentinelパータ記入
    /// 
    /// BCD136HP		１							COOLPATROL
    /// BCDx36			2							COOL2PATROL
    /// </summary>
    class HpiRegistrationItem : HpiBaseItem
    {
        public HpiRegistrationItem(HpDB_Node owner)
            : base(owner)
        {
            TitleName = "Registration Version";
            // The value stays "0" until FromHpdb sets it.
            Data = "0";
        }
    }
}
