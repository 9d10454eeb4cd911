namespace PerfetMarriage_01March2018_
{
    public partial class EditPartnerPref
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlImage profileImage1;
        protected global::System.Web.UI.WebControls.LinkButton btnLogout1;
        protected global::System.Web.UI.WebControls.Button btnUpgrade;
        protected global::System.Web.UI.HtmlControls.HtmlImage profileImage2;
        protected global::System.Web.UI.WebControls.DropDownList dpdAgeFrom;
        protected global::System.Web.UI.WebControls.DropDownList dpdAgeTo;
        protected global::System.Web.UI.WebControls.TextBox txtHeight;
        protected global::System.Web.UI.WebControls.Label errHeightRequired;
        protected global::System.Web.UI.WebControls.DropDownList dpdReligion;
        protected global::System.Web.UI.WebControls.TextBox txtCommunity;
        protected global::System.Web.UI.WebControls.Label errCommunityRequired;
        protected global::System.Web.UI.WebControls.DropDownList dpdMotherTounge;
        protected global::System.Web.UI.WebControls.DropDownList dpdMaritalStatus;
        protected global::System.Web.UI.WebControls.TextBox txtEducationLevel;
        protected global::System.Web.UI.WebControls.Label errEducationLvlRequired;
        protected global::System.Web.UI.WebControls.TextBox txtEducationField;
        protected global::System.Web.UI.WebControls.Label errEducationFieldRequired;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
    }
}
