/*
 * Base for fixed items whose value is a single raw string: whatever FromHpdb stores in Data is
 * returned unchanged by both ToString and ToHpdbString.
 */
namespace Calvelin
{
    // ItemClass の中身をもつ
    // 文字列を追加していく配列がある場合はNoGuiItemを継承する
    class HpiBaseItem : NoGuiItem
    {
        protected string Data = "";

        public HpiBaseItem(HpDB_Node owner)
            : base(owner)
        {
            this.ItemType = ItemType.Fixed;
        }

        public HpiBaseItem()
            : base(null)
        {
        }

        public override string ToString()
        {
            return (Data);
        }

        public override string ToHpdbString()
        {
            return (Data);
        }

        public override void FromHpdb(string sz)
        {
            Data = sz;
        }

        /// <summary>
        ///  GUIで選んだ数値を代入する
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public override bool FromGui(string a)
        {
            // GUI input is ignored and reported as accepted, so Data changes only through FromHpdb
            // or a subclass.
            return true;
        }
    }
}
