namespace Calvelin
{
    /// <summary>
    /// Electric Serial Number
    /// 1個きりの情報
    /// </summary>
    class HpiEsnItem : HpiBaseItem
    {
        public HpiEsnItem(HpDB_Node owner)
            : base(owner)
        {
            TitleName = "ESN";
            // Placeholder shown until a value is read.
            Data = "XXXXXXXXXXXXXX";
        }
    }
}
