/*
 * Progress payload passed through ReportProgress: a stage number, an optional message, and a
 * bCancel flag that is true unless the third constructor sets it.
 */
namespace Calvelin
{
    public class Report
    {
        public int Stage;
        public string Message;
        public bool bCancel;

        public Report(int Stage, string Message)
        {
            this.Stage = Stage;
            this.Message = Message;
            this.bCancel = true;
        }

        public Report(int Stage)
        {
            this.Stage = Stage;
            Message = null;
            this.bCancel = true;
        }

        public Report(int Stage, bool bCancel)
        {
            this.Stage = Stage;
            Message = null;
            this.bCancel = bCancel;
        }
    }
}
