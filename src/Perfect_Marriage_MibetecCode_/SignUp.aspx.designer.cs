namespace Perfect_Marriage_MibetecCode_
{
    public partial class SignUp
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Panel pnlUser;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.TextBox txtPassword;
        protected global::System.Web.UI.WebControls.DropDownList create_profile;
        protected global::System.Web.UI.WebControls.DropDownList gender;
        protected global::System.Web.UI.WebControls.TextBox txtContactNo;
        protected global::System.Web.UI.WebControls.FileUpload FileUploadImage;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.TextBox txtLastName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtDob;
        protected global::System.Web.UI.WebControls.TextBox txtCommunity;
        protected global::System.Web.UI.WebControls.DropDownList religion;
        protected global::System.Web.UI.WebControls.DropDownList mother_tougne;
        protected global::System.Web.UI.WebControls.DropDownList ddlcountry;
        protected global::System.Web.UI.WebControls.HiddenField hfCountry;
        protected global::System.Web.UI.WebControls.DropDownList ddlstate;
        protected global::System.Web.UI.WebControls.HiddenField hfState;
        protected global::System.Web.UI.WebControls.DropDownList ddlcity;
        protected global::System.Web.UI.WebControls.HiddenField hfCity;
        protected global::System.Web.UI.WebControls.DropDownList maritl_status;
        protected global::System.Web.UI.WebControls.DropDownList education_level;
        protected global::System.Web.UI.WebControls.TextBox txtEducationField;
        protected global::System.Web.UI.WebControls.DropDownList work_with;
        protected global::System.Web.UI.WebControls.TextBox txtDesignation;
        protected global::System.Web.UI.WebControls.DropDownList annual_income;
        protected global::System.Web.UI.WebControls.DropDownList dite;
        protected global::System.Web.UI.WebControls.TextBox txtHeight;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.RadioButtonList RblSmoke;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.RadioButtonList RblDrink;
        protected global::System.Web.UI.WebControls.TextBox txtDescribeYourself;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.RadioButtonList RblDisablity;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Panel pnlMatch;
        protected global::System.Web.UI.WebControls.DropDownList ddlpartGender;
        protected global::System.Web.UI.WebControls.TextBox txtPartCommunity;
        protected global::System.Web.UI.WebControls.DropDownList ddlPartReligion;
        protected global::System.Web.UI.WebControls.DropDownList ddlPartMotherTongue;
        protected global::System.Web.UI.WebControls.DropDownList ddlPartCountry;
        protected global::System.Web.UI.WebControls.HiddenField hfPartCountry;
        protected global::System.Web.UI.WebControls.DropDownList ddlPartStates;
        protected global::System.Web.UI.WebControls.HiddenField hfPartState;
        protected global::System.Web.UI.WebControls.DropDownList ddlPartCity;
        protected global::System.Web.UI.WebControls.HiddenField hfPartCity;
        protected global::System.Web.UI.WebControls.DropDownList ddlPartMaritalStatus;
        protected global::System.Web.UI.WebControls.DropDownList ddlPartEducatoinLevel;
        protected global::System.Web.UI.WebControls.TextBox txtPartEducationField;
        protected global::System.Web.UI.WebControls.DropDownList ddlPartDiet;
        protected global::System.Web.UI.WebControls.TextBox txtPartHeight;
        protected global::System.Web.UI.WebControls.DropDownList ddlAgeFrom;
        protected global::System.Web.UI.WebControls.DropDownList ddlAgeTo;
        protected global::System.Web.UI.WebControls.Button btnPartSubmit;
    }
}
