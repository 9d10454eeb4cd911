namespace PerfetMarriage_01March2018_
{
    public partial class MyProfile
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtUserName;
        protected global::System.Web.UI.HtmlControls.HtmlImage txtProfilePicture;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtAge0;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtHeight0;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtMaritalStatus0;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtProfileFor;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtReligion;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtCommunity;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtCountry;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtMotherTongue;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtAbout;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtAge1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtDateOfBirth;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtMaritalStatus1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtHeight1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtDiet;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtDrink;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtSmoke;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtDisability;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtReligion1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtCommunity1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtMotherTongue1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtCountry1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtCity;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtState;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPPAgeFrom;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPPAgeTo;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPPHeight;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPPReligion;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPPCommunity;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPPMotherTongue;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPPMaritalStatus;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPPCountry;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPPState;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPPCity;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPPEducationLevel;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPPEducationField;
    }
}
