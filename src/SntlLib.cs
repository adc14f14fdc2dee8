/*
 * Small shared helpers: a printable-ASCII check, a duplicate-name test, a recursive file listing,
 * en-US date parsing and a message pump that keeps the current cursor.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System;
using System.Globalization;

namespace Calvelin
{
    public static class SntlLib
    {
        /// <summary>
        /// strがAscii文字か否かを判断する
        /// 一文字でも、非Asciiが含まれていないか検証
        /// </summary>
        /// <param name="sz"></param>
        /// <returns></returns>
        public static bool IsAsciiString(string sz)
        {
            // Null and empty strings pass. Any character outside 0x20 to 0x7E fails, so tabs, line
            // breaks and non-ASCII letters all give false; for example "A\tB" returns false.
            if (sz == null) return true;

            foreach (char c in sz)
            {
                int iValue = Convert.ToInt32(c);
                if ((0x20 > iValue) || (0x7e < iValue))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 名前が重複していないかチェック
        /// </summary>
        /// <param name="a"></param>
        /// <returns>true:名前一致、false:文字一致なし</returns>
        public static bool IsExist(string a, List<string> List, string except)
        {
            // List.IndexOf(a)は、Listにaが存在すれば、存在したインデックスを、
            // 存在しなければ-1を返す。
            if (!string.IsNullOrEmpty(except))
                if (a == except)
                    return false;

            // When a equals a non-empty except, the name counts as free, which lets an item keep
            // its own name; otherwise the test is exact, case-sensitive membership. Example: a
            // "Home" with except "Home" gives false even when "Home" is in the list.
            if (List.IndexOf(a) >= 0)
                return true;

            return false;
        }

        /// <summary>
        /// ダウンローダリストを作る
        /// 既存ファイルを保存する
        /// </summary>
        /// <returns></returns>
        public static List<string> GetUpdaterList(string DirName)
        {
            // 現在のパソコンの中にあるファイルをListにいれる
            List<string> List = new List<string>();
            string[] Files = null;

            // A missing folder yields an empty list, never null.
            if (Directory.Exists(DirName)) Files = Directory.GetFiles(DirName, "*", SearchOption.AllDirectories);
            if (Files != null) List.AddRange(Files);

            return List;
        }

        /// <summary>
        /// ファイルのタイムスタンプ
        /// 文字列を「LocalTime」に変換
        /// </summary>
        /// <returns>変換成功=true、変換失敗=false</returns>
        public static bool TryConvertStringToDateTime(string sz, out DateTime result)
        {
            // Under en-US rules an all-numeric date reads as month/day, so "01/02/2013" is January
            // 2. On failure, result is DateTime.MinValue.
            var provider = new CultureInfo("en-US", false);

            // 2013/09/30 09:59:59
            return DateTime.TryParse(
                sz,                             // Parse対象の文字列
                provider,                       // カルチャ情報の取得（米国形式の日付時刻）
                DateTimeStyles.None,            // パースのスタイルは文字列そのまま使用
                out result                      // 戻り値指定
                );
        }

        /// <summary>
        /// InvokeRequiredの対処として
        /// MainFormにDoEvents渡して(? 何だろう)
        /// 再描画はされるけど、フォーカスが行かない
        /// </summary>
        public static void DoEvents()
        {
            // キャンセルの戻り値は、カーソルが変る
            System.Windows.Forms.Cursor bkCrsr = System.Windows.Forms.Cursor.Current;

            // Pending window messages are processed here, and the cursor saved beforehand is put
            // back afterwards.
            Application.DoEvents();                                 // 再描画イベント等を伝播する
            System.Windows.Forms.Cursor.Current = bkCrsr;
        }
    }
}
