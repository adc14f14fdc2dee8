using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Calvelin;

namespace Calvelin_Library
{
    /// <summary>
    /// Progress dialog: a subclass fills the stage lists and message ids in Setup and does its
    /// work in AsynchronizeMain, which runs on a BackgroundWorker.
    /// </summary>
    public partial class ProgressBox : Form
    {
        protected SntlMsgId szId_Complete;
        protected SntlMsgId szId_Failure;
        protected SntlMsgId szId_Cancel;

        /// <summary>
        /// Message and share of the bar of each stage, by the Stage of a Report.
        /// </summary>
        protected List<string> ProgressMessages = new List<string>();
        protected List<int> ProgressPercentages = new List<int>();

        private int Stage = 0;

        public ProgressBox()
        {
            InitializeComponent();
        }

        protected virtual void Setup()
        {
        }

        public virtual void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
        }

        private void ProgressBox_Shown(object sender, EventArgs e)
        {
            Setup();
            Message_Label.Text = ProgressMessages[0];
            Worker.RunWorkerAsync();
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            AsynchronizeMain((BackgroundWorker)sender, e);
        }

        /// <summary>
        /// The bar shows the shares of the earlier stages plus the reported percent of this
        /// stage's share.
        /// </summary>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Report report = e.UserState as Report;
            if (report != null)
            {
                Stage = report.Stage;
                Message_Label.Text = report.Message ?? ProgressMessages[Stage];
                Cancel_Button.Enabled = report.bCancel;
            }

            int value = 0;
            for (int i = 0; i < Stage; i++)
                value += ProgressPercentages[i];
            Progress_Bar.Value = value + e.ProgressPercentage * ProgressPercentages[Stage] / 100;
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            Worker.CancelAsync();
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result may not be read from a cancelled run.
            if (e.Error != null)
                SentinelMessage.Show(szId_Failure, SntlMsgLevel.Error, e.Error.Message);
            else if (e.Cancelled)
                SentinelMessage.Show(szId_Cancel, SntlMsgLevel.Information);
            else if (e.Result is string)
                SentinelMessage.Show(szId_Failure, SntlMsgLevel.Error, (string)e.Result);
            else
                SentinelMessage.Show(szId_Complete, SntlMsgLevel.Information);
            Close();
        }
    }
}
