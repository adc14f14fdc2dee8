namespace Calvelin
{
    /// <summary>
    /// The reserved field of the Scanner line, between Registration and the zip code version.
    /// Its raw text is kept and written back unchanged.
    /// </summary>
    class ReserveItem : HpiBaseItem
    {
        public ReserveItem(HpDB_Node owner)
            : base(owner)
        {
            TitleName = "Reserve";
        }
    }
}
