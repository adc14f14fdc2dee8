/*
 * Reads the tab-separated header at the top of a data file and writes the matching header lines.
 * The read checks that the file is for this scanner model and meets the format version required
 * for its file type. ReadFile passes each of the first ten lines to Analyze, which fills the
 * public fields, then calls IsValid, which throws on a mismatch.
 */
using System;
using System.IO;
using System.Text;

namespace Calvelin
{
    /// <summary>
    /// ファイルのヘッダ情報の取得
    /// </summary>
    public class SntlFileHeader
    {
        private SntlFileType FileType;
        public string TargetModel;
        public decimal FormatVersion;
        public DateTime TimeStamp;

        public SntlFileHeader(SntlFileType FileType)
        {
            this.FileType = FileType;
        }

        /// <summary>
        /// ファイルヘッダの取得
        /// データベースの片割れの管理データ
        /// </summary>
        /// <param name="PathName">ファイルの名前</param>
        public void ReadFile(string PathName)
        {
            StreamReader sd = null;
            try
            {
                sd = new StreamReader(PathName, Encoding.ASCII);
                string line;
                int i = 0;

                while ((line = sd.ReadLine()) != null)
                {
                    if (++i > 10)
                        break;                  // 11行以上はデータが無いとみなして処理を打ち切る

                    Analyze(line);
                }
                // Any failure, including one from IsValid, reaches the caller as an
                // ApplicationException that carries only the original message.
                IsValid();
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                // 最後は必ず閉じる
                if (sd != null)
                    sd.Close();
            }
        }

        // ファイルから読み込んだ「1row分のデータ」と
        // itemName,itemValueに分割し
        private void Analyze(string buff)
        {
            string[] dat = buff.Split(new char[] { '\t' });

            // "itemName \t itemValue"で区切る。
            // dat.Length(rowのデータ量が両方つかめていない)は、
            // データ || 末尾にゴミがまざりこんだrowデータ、スキップ
            if (2 <= dat.Length)
            {
                // Unknown keys are ignored, and a repeated key overwrites the earlier value. A
                // failed parse leaves 0 in FormatVersion or DateTime.MinValue in TimeStamp,
                // because TryParse writes its out value even on failure.
                switch (dat[0])
                {
                    case "TargetModel": TargetModel = dat[1]; break;
                    case "FormatVersion": decimal.TryParse(dat[1], out FormatVersion); break;
                    case "DateModified": SntlLib.TryConvertStringToDateTime(dat[1], out TimeStamp); break;
                }
            }
        }

        /// <summary>
        /// 読み込んだヘッダ情報が、自分のモデルやフォーマットに合っているかチェック
        /// スカナーのファイル、他の機種用ファイルの誤読み込み防止
        /// </summary>
        public void IsValid()
        {
            // A header with no TargetModel line leaves the field null, so it fails here. Example:
            // FormatVersion 1.02 against a required version of 1.10 throws the format error.
            if (TargetModel != "BCDx36HP" && TargetModel != "HomePatrol-1")
                throw new ApplicationException("Mismatch Model name.");

            decimal required = define.RequireFormatVersion(FileType);
            if (required > FormatVersion)
                throw new ApplicationException("Mismatch File format version.");
        }

        // ファイルヘッダーの書き込み
        public static void Write(StreamWriter hFile, SntlFileType type)
        {
            hFile.WriteLine("TargetModel\tBCDx36HP");
            decimal ver = define.FileFormatVersion(type);
            // F2 gives two decimals, so 1.5 is written as "1.50". No DateModified line is written
            // here.
            hFile.WriteLine("FormatVersion\t" + ver.ToString("F2"));
        }
	}
}
