namespace PerfetMarriage_01March2018_
{
    public partial class PaymentPlan
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlImage profileImage1;
        protected global::System.Web.UI.WebControls.LinkButton btnLogout1;
        protected global::System.Web.UI.WebControls.Button btnUpgrade;
        protected global::System.Web.UI.HtmlControls.HtmlImage profileImage2;
        protected global::System.Web.UI.WebControls.Button btnContinueWithPrepaid;
        protected global::System.Web.UI.WebControls.Button btnContinueWithFriendly;
        protected global::System.Web.UI.WebControls.Button btnContinueWithLove;
        protected global::System.Web.UI.WebControls.Button btnContinteWithPartner;
    }
}
