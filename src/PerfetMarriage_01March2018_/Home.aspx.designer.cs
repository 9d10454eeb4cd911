namespace PerfetMarriage_01March2018_
{
    public partial class Home
    {
        protected global::System.Web.UI.WebControls.DropDownList dpdAgeFrom;
        protected global::System.Web.UI.WebControls.Label errAgeFromRequired;
        protected global::System.Web.UI.WebControls.DropDownList dpdAgeTo;
        protected global::System.Web.UI.WebControls.Label errAgeToRequired;
        protected global::System.Web.UI.WebControls.DropDownList dpdMaritalStatus;
        protected global::System.Web.UI.WebControls.Label errMaritalStatusRequired;
        protected global::System.Web.UI.WebControls.DropDownList dpdReligion;
        protected global::System.Web.UI.WebControls.Label errReligionRequired;
        protected global::System.Web.UI.WebControls.DropDownList dpdMotherTongue;
        protected global::System.Web.UI.WebControls.Label errMotherTongueRequired;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.ListView lvProfiles;
    }
}
