/*
 * Defines the abstract item that sits on a node and converts its value to and from database text
 * and GUI text, plus the kinds of editor an item can use. Subclasses must supply the database
 * conversion, GUI assignment and validation. The base supplies title handling and an ordering in
 * which inactive items come first.
 */
using System.Collections.Generic;

namespace Calvelin
{
    public enum ItemType : int
    {
        None, Text, ComboBox, FreqRange, Checkbox, Fixed
    };

    public abstract class ItemClass
    {
        public SntlDB_Node owner;
        public ItemType ItemType;

        /// HomePatrol 2の場合、末尾にXが付いていたl
        protected string TitleName = "";

        protected int DefaultIndex = 0;

        protected ParameterTable[] table = null;


        public ItemClass(SntlDB_Node owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// GuiはPCでの日本語表示が可能にしたかった。
        /// ToStringのオーバーライド
        /// </summary>
        public virtual string ToGuiString()
        {
            return ToString();
        }

        /// <summary>
        /// リストは基本全部使うのでダーティ扱い
        /// 全プロパティはHomePatrol特有だから
        /// </summary>
        public virtual string Title
        {
            get
            {
                return TitleName;
            }
            set
            {
                TitleName = value;
            }
        }

        public abstract string ToHpdbString();
        public abstract void FromHpdb(string sz);

        /// <summary>
        /// GUIで選んだ数値を代入する
        /// これ以外接続すると不味い
        /// </summary>
        public abstract bool FromGui(string a);

        /// <summary>
        /// 単独の数値の有効性チェック
        /// 既定では一応不正データは入れられないようにしていきたいと思ってるので
        /// がんばって、putするやつが実装してちょ。 
        /// </summary>
        public abstract bool IsValidated(string data);

        /// <summary>
        /// GUIのリストをとる(一部引継ぎClass！)
        /// </summary>
        /// <returns></returns>
        public virtual List<string> GetGuiChoices()
        {
            // The default is null rather than an empty list, so callers must check for null.
            return null;
        }

        /// <summary>
        /// Hp1Scannerは描画されないデータが存在する
        /// tableのデータは正しく変換したいので
        /// 使わない場合は終了時にチェックするためにここでは留める。
        /// </summary>
        /// <returns></returns>
        public virtual bool IsActive()
        {
            return true;
        }

        public virtual int Compare(ItemClass y)
        {
            return Compare(this, y);
        }

        public static int Compare(ItemClass x, ItemClass y)
        {
            // A null y sorts before any x. Inactive items sort before active ones and compare
            // equal to each other. Two active items are ordered by culture-sensitive
            // string.Compare of their ToString text, so an item showing "A" gives a negative
            // result against one showing "B".
            if (y == null) return 1;

            bool xs = x.IsActive();
            bool ys = y.IsActive();
            if (xs == false && ys == false) return 0;
            if (xs == false) return -1;
            if (ys == false) return 1;

            return string.Compare(x.ToString(), y.ToString());
        }
    }
}
