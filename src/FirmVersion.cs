/*
 * Holds a three-part firmware version (major, middle, minor) in a fixed three-element array,
 * builds it from file-name-like strings, prints it as m.mm.mm and orders two versions part by
 * part. TryParse splits its input on '_' and '.' and reads the last tokens as the three numbers.
 * When they cannot be read it returns false with 0.00.00, so callers always receive a usable
 * object.
 */
using System;

namespace Calvelin
{
    /// <summary>
    /// ファームウェアバージョンを扱うクラス
    /// TryParse						主にネットのサーバー等から取得したデータから情報を作る
    /// ToString						情報をStringにして返す
    /// CompareTo						複数の情報間で新旧の大小比較を行う
    /// 
    /// バージョンナンバーを3つの数値で保持
    /// </summary>
    public class FirmVersion
    {
        /// <summary>
        /// Always three elements: index 0 is Major, 1 Middle and 2 Minor, and CompareTo walks them
        /// in that order.
        /// </summary>
        private int[] version;

        public FirmVersion()
        {
            version = new int[3];
            version[0] = 0;
            version[1] = 0;
            version[2] = 0;
        }

        public int Major
        {
            get { return version[0]; }
            set { version[0] = value; }
        }

        public int Middle
        {
            get { return version[1]; }
            set { version[1] = value; }
        }

        public int Minor
        {
            get { return version[2]; }
            set { version[2] = value; }
        }

        /// <summary>
        /// Versionの"."から、各meberの数値をとってきて、FirmVerSion構造体にまとめる
        /// 
        /// 2012/11/12　Formatをメンテ、
        /// (/^[a-zA-Z0-9\-_]+_V(.+)(?=_hpdb|.zip)/)で検索をかけると、
        /// 切り出されるパターン
        /// 01_Scanner_main_V1_12_02_hpdb.zip							1_12_02
        /// 01_Scanner_main_V1_12_02.zip								1_12_02
        /// BCDx36HP_wifi_Ver_0_07										0_07
        /// 86E593F0_BCDx36HP_wifi_Ver_0_07								0_07
        /// BCDx36HP_wifi_ver_000_007									000_007			Error
        /// 01_Scanner_main_V(.+)(?=_hpdb.zip)/ dummy_V0_00_00
        /// 
        /// こんだけしか、誰もやりゃしねぇよ！と叫びたいけど、マッチ文って納得いかない。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool TryParse(string data, out FirmVersion obj)
        {
            // aはサーバーが持っているデータからVersion情報を取得
            bool bParse = false;

            // bはStatic「一時格納」からVersion情報を取得
            FirmVersion buff = new FirmVersion();


            // dataからVersion情報を切り出し
            // プラスなら、負の1から始めて、マイナスなら後ろから
            string[] buf = data.Split(new char[] { '_', '.' });
            // buff.Lengthは、配列全部がとっているか(引が行く)の時に成功
            // まったく関係ないデータが入る可能性は低い。?
            // "$1_$2_version[0],version[1],version[2]"
            // 前の2つを飛ばせる。
            int count = buf.Length;
            // With exactly two tokens, the last character of the first token is the major and the
            // second token is the middle, with minor set to 0; for example "V1.05" gives 1.05.00.
            if (2 == count)
            {
                // 2つ以上チェックの理由は、
                // "3.12_Test.zip"を"2"でチェックしないため
                // 2 == count は、2つしか切り出せていないパターン
                // 1_5test.zipなどを弾く
                // 2_20_null.zipをうまく処理する

                // 1.02などはパターンに合致しない,パターンが1あるいは2
                // 02.02は、buf[0]が読み飛ばし
                string ver = buf[0];
                // Only the last character is read, so the major number is a single digit: "V1"
                // gives 1.
                ver = ver.Substring(ver.Length - 1);

                // On failure int.TryParse writes 0 into the slot, so buff may hold a partial
                // result; it is copied into obj only when every part parsed.
                if (int.TryParse(ver, out buff.version[0]) &&       // 引数をバージョンに変換
                    int.TryParse(buf[1], out buff.version[1]))
                {
                    buff.version[2] = 0;                                // ないものはないから
                    bParse = true;
                }
            }
            // 文字の後半が3文字以上切り出せた場合
            else if (3 <= count)
            {
                // $bufを後ろから走査
                string ver = buf[count - 3];
                // With three or more tokens the last three are used: "V1.12.02" splits into V1, 12
                // and 02 and yields 1.12.02.
                ver = ver.Substring(ver.Length - 1);

                if (int.TryParse(ver, out buff.version[0]) &&       // 引数をバージョンに変換
                    int.TryParse(buf[count - 2], out buff.version[1]))
                {
                    string lastbuf = buf[count - 1];
                    // The minor token is cut to its first two characters, so "02hpdb" reads as 02.
                    // A token that still fails, such as "zip" cut to "zi", makes the whole parse
                    // fail.
                    if (2 < lastbuf.Length)                           // _hpdb等の切り捨て
                        lastbuf = lastbuf.Remove(2);                    // ""の場合もある

                    if (int.TryParse(lastbuf, out buff.version[2]))
                    {
                        bParse = true;
                    }
                }
            }

            // thisFirmVersionに変換結果(parse結果)を格納
            obj = new FirmVersion();
            if (bParse)
            {
                obj.version[0] = buff.version[0];
                obj.version[1] = buff.version[1];
                obj.version[2] = buff.version[2];
            }
            else
            {
                obj.version[0] = 0;
                obj.version[1] = 0;
                obj.version[2] = 0;
            }

            // 失敗フラグをリターン
            return bParse;
        }

        public override string ToString()
        {
            // Middle and minor are padded to two digits while the major is not, so 1, 5, 0 prints
            // as "1.05.00".
            return Major + "." + Middle.ToString("D2") + "." + Minor.ToString("D2");
        }

        /// <summary>
        /// TypeがFirmを比較して新旧を返す
        /// this.verSi.Major == VerB.verSi.Major
        /// </summary>
        /// <param name="VerB">比較対象(SntlFile)</param>
        /// <returns>1.自分が新しい、0.同じ、-1.自分が古い</returns>
        public int CompareTo(FirmVersion VerB)
        {
            // Major is compared first, then middle, then minor, and the first part that differs
            // decides: 1.12.02 against 1.13.00 returns -1 at the middle part.
            for (int i = 0; i < version.Length; i++)
            {
                if (version[i] > VerB.version[i]) return 1;
                if (version[i] < VerB.version[i]) return -1;
            }

            // 3桁が全て一致
            return 0;
        }
    }
}
