namespace PerfectIndex
{
    public partial class index
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList inputGender;
        protected global::System.Web.UI.WebControls.DropDownList inputAgeFrom;
        protected global::System.Web.UI.WebControls.DropDownList inputAgeTo;
        protected global::System.Web.UI.WebControls.DropDownList inputMotherTongue;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl logintxt;
        protected global::System.Web.UI.WebControls.CheckBoxList inputRemember;
    }
}
