/*
 * Lets a signed-in user view and change their partner preferences. Page_Load sends visitors
 * without a UserID in session to Index; on first load it fills the form from
 * GetMyPartnerPreference, binds the two age lists and sets both header images from GetUserInfo. On
 * Update, Save runs IsValidInput and, only if every required text box has text, copies the form
 * into a UserInfo and passes it to UpdateMyPartnerPreference. UserID is read from session on every
 * request and shared by the loaders and Save.
 */
using PerfetMarriage_01March2018_.App_Info;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace PerfetMarriage_01March2018_
{
    public partial class EditPartnerPref : System.Web.UI.Page
    {
        /// <summary>
        /// Set in Page_Load on every request, postbacks included, so Save always works on the
        /// current session user.
        /// </summary>
        private int UserID;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The conversion runs before the null check, so a missing session value gives 0 here;
            // Response.Redirect then ends the request before any loader uses that 0.
            UserID = Convert.ToInt32(Session["UserID"]);
             if (Session["UserID"]==null)
            {
                Response.Redirect("Index");
            }
            // Filling only on the first request keeps the user's edits on postback; reloading here
            // would overwrite them with stored values before btnUpdate_Click reads the controls.
            if (!IsPostBack)
            {
                LoadData();
                LoadAddingAge(18,70);
                LoadProfilePic();
            }
        }
        protected void LoadProfilePic()
        {
            Controller con = new Controller();
            UserInfo UI = new UserInfo();
            try
            {
                UI = con.GetUserInfo(UserID);
                // ImagePath is appended to Images/User/, so it holds a file name relative to that
                // folder, the form EditProfile saves it in.
                profileImage1.Src = string.Format("{0}{1}", "Images/User/", UI.ImagePath);
                profileImage2.Src = string.Format("{0}{1}", "Images/User/", UI.ImagePath);
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// This Functions load the data in Drop downlists for AgeFrom and AgeTo for User PP
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        public void LoadAddingAge(int from,int to)
        {
            //Code for creating the ages in ascending order in the list
            List<string> ages = new List<string>();
            // The upper bound is exclusive: LoadAddingAge(18,70) yields 18 to 69, 52 entries, and
            // both lists get the same entries.
            for (int i = from; i < to; i++)
            {
                ages.Add(i.ToString());
            }
            dpdAgeFrom.DataSource = ages;
            dpdAgeFrom.DataBind();
            dpdAgeTo.DataSource = ages;
            dpdAgeTo.DataBind();
        }
        /// <summary>
        /// Checks the four required text boxes and marks each one. An empty box gets a red border,
        /// its error label and focus; a filled one is reset to grey with its label hidden, so
        /// errors from an earlier postback clear. Every field is checked even after a failure, and
        /// when several are empty the last one checked keeps the focus.
        /// </summary>
        private bool IsValidInput()
        {
            System.Drawing.Color redErroractive = System.Drawing.Color.FromName("#f30f0f");
            System.Drawing.Color greydefault = System.Drawing.Color.FromName("#ccc");
            // isValid only moves from true to false, so one empty field fails the whole form. Text
            // of only spaces is not empty here and reaches Save, which trims it to an empty
            // string.
            bool isValid = true;
            // Form validation...
            if (string.IsNullOrEmpty(txtCommunity.Text))
            {
                isValid = false;
                txtCommunity.BorderColor = redErroractive;
                txtCommunity.Focus();
                errCommunityRequired.Visible = true;
            }
            else if (txtCommunity.Text != string.Empty)
            {
                txtCommunity.BorderColor = greydefault;
                errCommunityRequired.Visible = false;
            }


            if (string.IsNullOrEmpty(txtEducationField.Text))
            {
                isValid = false;
                txtEducationField.BorderColor = redErroractive;
                errEducationFieldRequired.Visible = true;
                txtEducationField.Focus();
            }
            else if (txtEducationField.Text != string.Empty)
            {
                txtEducationField.BorderColor = greydefault;
                errEducationFieldRequired.Visible = false;
            }
            if (string.IsNullOrEmpty(txtEducationLevel.Text))
            {
                isValid = false;
                txtEducationLevel.BorderColor = redErroractive;
                txtEducationLevel.Focus();
                errEducationLvlRequired.Visible = true;
            }
            else if (txtEducationLevel.Text != string.Empty)
            {
                txtEducationLevel.BorderColor = greydefault;
                errEducationLvlRequired.Visible = false;
            }
            if (string.IsNullOrEmpty(txtHeight.Text))
            {
                isValid = false;
                txtHeight.BorderColor = redErroractive;
                txtHeight.Focus();
                errHeightRequired.Visible = true;
            }
            else if (txtHeight.Text != string.Empty)
            {
                txtHeight.BorderColor = greydefault;
                errHeightRequired.Visible = false;
            }
            return isValid;
        }
        /// <summary>
        /// Drop-down lists are selected by stored value, so a stored value that is missing from a
        /// list's items makes the assignment throw, and the exception is rethrown out of the page.
        /// </summary>
        public void LoadData()
        {
            Controller con = new Controller();//Object for controller
            UserInfo UI = new UserInfo();//Object for UserInfo
            try
            {
                UI = con.GetMyPartnerPreference(UserID);
                dpdAgeFrom.Text = UI.PartnerAgeFrom;
                dpdAgeTo.Text = UI.PartnerAgeTo;
                txtHeight.Text = UI.Height;
                dpdReligion.SelectedValue = UI.Religion;
                txtCommunity.Text = UI.Community;
                dpdMotherTounge.SelectedValue = UI.MotherTongue;
                dpdMaritalStatus.SelectedValue = UI.MaritalStatus;
                txtEducationLevel.Text = UI.EducationLevel;
                txtEducationField.Text = UI.EducationField;
            }//Call this function to get the values from the database and load it to the dropdownlist
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Function to Save the Edited partner Perferences in the database.
        /// </summary>
        private void Save()
        {
            // Nothing is written when validation fails; the marked fields stay on the page for the
            // user to correct.
            Controller objController = new Controller();//Object for controller
            UserInfo objUserInfo = new UserInfo();//Object for UserInfo
            
                if (
                  this.IsValidInput() == true)
                  
                {
                objUserInfo.UserID = this.UserID;
                // Ages and religion are saved by value, mother tongue and marital status by
                // display text; LoadData reselects all of them by value, so those two only
                // round-trip when an item's text and value match.
                objUserInfo.PartnerAgeFrom = dpdAgeFrom.SelectedValue;
                objUserInfo.PartnerAgeTo = dpdAgeTo.SelectedValue;
                objUserInfo.Height = txtHeight.Text.Trim();
                objUserInfo.Religion = dpdReligion.SelectedValue;
                objUserInfo.Community = txtCommunity.Text.Trim();
                objUserInfo.MotherTongue = dpdMotherTounge.SelectedItem.Text;
                objUserInfo.MaritalStatus = dpdMaritalStatus.SelectedItem.Text;
                objUserInfo.EducationLevel = txtEducationLevel.Text.Trim();
                objUserInfo.EducationField = txtEducationField.Text.Trim();
                // Nothing is shown or redirected after the update; the page renders again with the
                // submitted values.
                objController.UpdateMyPartnerPreference(objUserInfo);
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("MyProfile");
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            Save();
        }

        protected void btnUpgrade_Click(object sender, EventArgs e)
        {
            Response.Redirect("PaymentPlan");
        }

        protected void btnLogout_Click(object sender, EventArgs e)
        {
            // Clears every session key, so the UserID check on the next protected page sends the
            // user back to Index.
            Session.RemoveAll();
            Response.Redirect("Index");
        }

        protected void btnLogout1_Click(object sender, EventArgs e)
        {
            // Same as btnLogout_Click, for the second logout control.
            Session.RemoveAll();
            Response.Redirect("Index");
        }
}
}
