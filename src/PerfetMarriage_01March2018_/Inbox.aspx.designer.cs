namespace PerfetMarriage_01March2018_
{
    public partial class Inbox
    {
        protected global::System.Web.UI.WebControls.ListView lvInbox;
    }
}
