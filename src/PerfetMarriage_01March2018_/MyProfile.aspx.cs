/*
 * Shows the signed-in user's own profile and partner preferences as read-only text. Page_Load
 * redirects to Index when the session has no UserID, and otherwise loads both sections on every
 * request, postbacks included, from GetUserInfo and GetMyPartnerPreference. Several values are
 * written to two elements each, so both places they appear on the page show the same data.
 */
using PerfetMarriage_01March2018_.App_Info;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace PerfetMarriage_01March2018_
{
    public partial class MyProfile : System.Web.UI.Page
    {
        private int UserID;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserID"]==null)
            {
                Response.Redirect("Index");
            }
            UserID = Convert.ToInt32(Session["UserID"]);
            // There is no IsPostBack guard; the page holds only display elements, so reloading on
            // each request keeps it current.
            LoadProfile();
            LoadMyPartnerPreference();
        }
        protected void LoadProfile()
        {
            Controller con = new Controller();
            UserInfo UI = new UserInfo();
            try
            {
                UI = con.GetUserInfo(UserID);
                txtAge0.InnerText = UI.Age;
                txtAge1.InnerText = UI.Age;
                txtHeight0.InnerText = UI.Height;
                txtHeight1.InnerText = UI.Height;
                txtMaritalStatus0.InnerText = UI.MaritalStatus;
                txtMaritalStatus1.InnerText = UI.MaritalStatus;
                txtProfileFor.InnerText = UI.ProfileFor;
                txtReligion.InnerText = UI.Religion;
                txtReligion1.InnerText = UI.Religion;
                txtCommunity.InnerText = UI.Community;
                txtCommunity1.InnerText = UI.Community;
                // Country, state and city show the stored CountryID, StateID and CityID values as
                // they are.
                txtCountry.InnerText = UI.CountryID;
                txtMotherTongue.InnerText = UI.MotherTongue;
                txtMotherTongue1.InnerText = UI.MotherTongue;
                txtAbout.InnerText = UI.About;
                txtDateOfBirth.InnerText = UI.DateOfBirth;
                txtDiet.InnerText = UI.Diet;
                txtDrink.InnerText = UI.Drink;
                txtSmoke.InnerText = UI.Smoke;
                txtDisability.InnerText =UI.Disability;
                txtCountry1.InnerText = UI.CountryID;
                txtCity.InnerText = UI.CityID;
                txtState.InnerText = UI.StateID;         
                // The picture path is Images/User/ plus the stored file name, the folder
                // EditProfile uploads to.
                txtProfilePicture.Src = string.Format("{0}{1}", "Images/User/",UI.ImagePath);
                
                txtUserName.InnerText = UI.FirstName +" "+ UI.LastName;
                  
            }
            catch
            {
                throw;
            }
        }
        protected void LoadMyPartnerPreference()
        {
            Controller con = new Controller();
            UserInfo UI = new UserInfo();
            try
            {
                UI = con.GetMyPartnerPreference(UserID);
                // The age bounds come from the partner preference, not the user's own age. The
                // other fields reuse the UserInfo properties that LoadProfile reads, filled here
                // from the preference record.
                txtPPAgeFrom.InnerText = UI.PartnerAgeFrom.ToString();
                txtPPAgeTo.InnerText = UI.PartnerAgeTo.ToString();
                txtPPCity.InnerText = UI.CityID;
                txtPPCommunity.InnerText = UI.Community;
                txtPPCountry.InnerText = UI.CountryID;
                txtPPEducationField.InnerText = UI.EducationField;
                txtPPEducationLevel.InnerText = UI.EducationLevel;
                txtPPMaritalStatus.InnerText = UI.MaritalStatus;
                txtPPMotherTongue.InnerText = UI.MotherTongue;
                txtPPReligion.InnerText = UI.Religion;
                txtPPState.InnerText = UI.StateID;
                txtPPHeight.InnerText = UI.Height;
            }
            catch
            {
                throw;
            }
        }
        
}
}
