/*
 * Restores the scanner's storage to factory contents on a background worker. It deletes every file
 * under the target root, rebuilds the standard folder tree and copies the PC's built-in folder
 * over it. Setup supplies three stage names with percentage values. AsynchronizeMain reports
 * stages 0, 1 and 2 through Report objects between steps and per-file percentages within them. A
 * cancel request stops the current loop and skips the remaining steps, and any exception ends the
 * run with its message left in Event.Result.
 */
using System;
using System.IO;
using System.ComponentModel;

using Calvelin_Library;

namespace Calvelin
{
    /// <summary>
    /// "PcSentinel"プロジェクトからコピーしてきて編集
    /// </summary>
    public class RestoreFactorySettingForm : ProgressBox
    {
        public RestoreFactorySettingForm()
        {
        }

        protected override void Setup()
        {
            szId_Complete = SntlMsgId.CompleteRestoreHp;
            szId_Failure = SntlMsgId.FailureRestoreSd;
            szId_Cancel = SntlMsgId.FirstStartupMessage;

            // Three names, one for each of the stage numbers 0, 1 and 2 that AsynchronizeMain
            // reports.
            string[] sz = new string[] { "Erasing data", "Writing to SD", "Complete" };
            int[] pr = new int[] { 10, 90, 0 };

            ProgressMessages.Clear();
            ProgressMessages.AddRange(sz);
            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(pr);
        }

        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                // 空レポート
                Worker.ReportProgress(0, new Report(0));

                // The drive is wiped before the directory tree is rebuilt, so the copy always
                // lands in a fresh tree. A cancel stops the run where it is.
                DeleteFromPatrolDir(Worker, Event);
                if (Event.Cancel) return;
                SntlFile.CreateHomePatrolDir();

                Worker.ReportProgress(0, new Report(1));

                // 書き込み元のディレクトリ名
                string iCloneName = SntlFile.GetAppBuiltInDirName();
                // 書き込み先のディレクトリ名
                string iPatrolDir = SntlFile.GetTargetRootDirName();

                // The target path comes from SntlFile's shared TargetRoot, which must already be
                // set when this worker runs.
                WriteFactorySettingToHomePatrol(iCloneName, iPatrolDir, Worker, Event);
                if (Event.Cancel) return;

                Worker.ReportProgress(0, new Report(2));
            }
            catch (Exception ex)
            {
                // Only the exception's message is kept, and no stage 2 report is sent after a
                // failure.
                Event.Result = ex.Message;
            }
        }

        /// <summary>
        /// HomePatrolドライブの中身を壊れてしまうと
        /// 全て初期化してしまう
        /// </summary>
        private void DeleteFromPatrolDir(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            // 消去するディレクトリ名
            string DirName = SntlFile.GetTargetRootDirName();

            if (Directory.Exists(DirName))
            {
                // Files are removed one at a time so progress can be reported per file, and the
                // recursive Directory.Delete afterwards clears the emptied folders. If the root
                // does not exist, nothing is deleted.
                string[] Entries = Directory.GetFiles(DirName, "*", SearchOption.AllDirectories);
                int NumberOfFiles = Entries.Length;
                int i = 0;
                double Progress;

                foreach (string Path in Entries)
                {
                    if (Worker.CancellationPending)
                    {
                        Event.Cancel = true;
                        return;
                    }

                    FileLib.ForceDelete(Path);
                    i++;
                    // Adding 0.5 before the int cast rounds to the nearest percent: the first of 3
                    // files gives 33.83, reported as 33, and the second gives 67.17, reported as
                    // 67.
                    Progress = ((double)i / NumberOfFiles) * 100 + 0.5;
                    Worker.ReportProgress((int)Progress);
                }

                // ゴミフォルダはもう不要なので，削除する
                Directory.Delete(DirName, true);
            }
        }

        /// <summary>
        /// 書き込み元のファイルを書き込み先へコピーする
        /// </summary>
        /// <param name="sourceDir">書き込み元のディレクトリ名</param>
        /// <param name="destDir">書き込み先のディレクトリ名</param>
        private void WriteFactorySettingToHomePatrol
            (string sourceDir, string destDir, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // destDir must be non-empty, since its last character is read here.
            if (destDir[destDir.Length - 1] != Path.DirectorySeparatorChar)
                destDir += Path.DirectorySeparatorChar;

            string[] files = Directory.GetFiles(sourceDir, "*", SearchOption.AllDirectories);

            int iTotalFiles = files.Length;
            int iCopiedCounter = 0;

            foreach (string file in files)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                // The part of each path after sourceDir is appended to destDir, so the source's
                // subfolder layout is mirrored; existing files are overwritten.
                string sz = file.Remove(0, sourceDir.Length);    // 移動するソースのパスにある相対パスのファイル名
                string dir = destDir + Path.GetDirectoryName(sz.TrimEnd('\\'));

                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                File.Copy(file, destDir + file.Remove(0, sourceDir.Length), true);

                iCopiedCounter++;
                // Integer division: after 1 of 3 files this reports 33 and after all 3 it reports
                // 100. An empty source never enters the loop, so there is no division by zero.
                worker.ReportProgress(iCopiedCounter * 100 / iTotalFiles);
            }
        }
    }
}
