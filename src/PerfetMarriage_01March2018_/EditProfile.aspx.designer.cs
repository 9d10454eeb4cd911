namespace PerfetMarriage_01March2018_
{
    public partial class EditProfile
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlImage profileImage1;
        protected global::System.Web.UI.WebControls.LinkButton btnLogout1;
        protected global::System.Web.UI.WebControls.Button btnUpgrade;
        protected global::System.Web.UI.HtmlControls.HtmlImage profileImage2;
        protected global::System.Web.UI.HtmlControls.HtmlImage txtProfilePic;
        protected global::System.Web.UI.WebControls.FileUpload txtImageUpload;
        protected global::System.Web.UI.WebControls.TextBox txtAge;
        protected global::System.Web.UI.WebControls.TextBox txtDateOfBirth;
        protected global::System.Web.UI.WebControls.Label errDateRequired;
        protected global::System.Web.UI.WebControls.DropDownList dpdMaritalStatus;
        protected global::System.Web.UI.WebControls.TextBox txtHeight;
        protected global::System.Web.UI.WebControls.Label errHeightRequired;
        protected global::System.Web.UI.WebControls.DropDownList dpdDiet;
        protected global::System.Web.UI.WebControls.RadioButtonList RblDrink;
        protected global::System.Web.UI.WebControls.RadioButtonList RblSmoke;
        protected global::System.Web.UI.WebControls.RadioButtonList RblDisablity;
        protected global::System.Web.UI.WebControls.TextBox txtAbout;
        protected global::System.Web.UI.WebControls.DropDownList dpdReligion;
        protected global::System.Web.UI.WebControls.TextBox txtCommunity;
        protected global::System.Web.UI.WebControls.Label errCommunityRequired;
        protected global::System.Web.UI.WebControls.DropDownList dpdMotherTongue;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
    }
}
