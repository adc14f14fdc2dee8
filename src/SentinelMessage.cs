using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvelin
{
    public enum SntlMsgId
    {
        CompleteRestoreHp, FailureRestoreSd, FirstStartupMessage, LowDiskSpace
    };

    /// <summary>
    /// Each level is shown with the message box icon of the same name.
    /// </summary>
    public enum SntlMsgLevel
    {
        Information = MessageBoxIcon.Information,
        Warning = MessageBoxIcon.Warning,
        Error = MessageBoxIcon.Error
    };

    /// <summary>
    /// Shows the application's messages in a message box.
    /// </summary>
    public static class SentinelMessage
    {
        private static readonly Dictionary<SntlMsgId, string> Texts = new Dictionary<SntlMsgId, string>
        {
            { SntlMsgId.CompleteRestoreHp, "The factory settings have been restored to the SD card." },
            { SntlMsgId.FailureRestoreSd, "Restoring the factory settings to the SD card failed." },
            { SntlMsgId.FirstStartupMessage, "Connect the scanner to this PC as a USB drive.\nIf its SD card was erased, restore the factory settings." },
            { SntlMsgId.LowDiskSpace, "Less than 256 MB is free on the SD card." }
        };

        /// <summary>
        /// The detail, when given, follows the id's text on a line of its own.
        /// </summary>
        public static void Show(SntlMsgId id, SntlMsgLevel level, string detail = null)
        {
            string text = Texts[id];
            if (!string.IsNullOrEmpty(detail))
                text += "\n\n" + detail;
            MessageBox.Show(text, define.ApplicationName, MessageBoxButtons.OK, (MessageBoxIcon)level);
        }
    }
}
