/*
 * Base for items fixed to ItemType.Fixed, whose GUI assignment and validation accept any string
 * without changing anything.
 */
namespace Calvelin
{
    // ItemClass は抽象クラス
    // 抽象クラスをオーバーライドするクラス
    public abstract class NoGuiItem : ItemClass
    {
        public NoGuiItem(SntlDB_Node owner)
            : base(owner)
        {
            this.ItemType = ItemType.Fixed;
        }

        public override bool FromGui(string a)
        {
            return true;
        }

        public override bool IsValidated(string data)
        {
            return true;
        }
    }
}
