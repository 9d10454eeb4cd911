/*
 * Lets a signed-in user edit their own profile and replace the profile photo. Page_Load redirects
 * to Index when the session has no UserID, then on first load fills the form and the two header
 * images from GetUserInfo. Update runs Save, which validates three required fields, copies the
 * form into a UserInfo, saves any uploaded image under Images/User/ with a generated name, and
 * then calls UpdateMyProfile. The UserID field, set on every request, ties the loaders and Save to
 * the session user.
 */
using PerfetMarriage_01March2018_.App_Info;
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace PerfetMarriage_01March2018_
{
    public partial class EditProfile : System.Web.UI.Page
    {
        private int UserID;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Here the null check comes first, so UserID is only converted for a signed-in
            // session.
            if (Session["UserID"]==null)
            {
                Response.Redirect("Index");
            }
            UserID = Convert.ToInt32(Session["UserID"]);
            // Loading only on the first request keeps the user's edits for Save to read on
            // postback.
            if (!IsPostBack)
            {
                LoadUserData();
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
                profileImage1.Src = string.Format("{0}{1}", "Images/User/", UI.ImagePath);
                profileImage2.Src = string.Format("{0}{1}", "Images/User/", UI.ImagePath);
            }
            catch (Exception)
            {

                throw;
            }
        }

        private void LoadUserData()
        {
            Controller con = new Controller();//Object for controller
            UserInfo objUserInfo = new UserInfo();//Object for UserInfo
            try
            {
                objUserInfo = con.GetUserInfo(UserID);
                txtAge.Text = objUserInfo.Age.ToString();
                // Date of birth is parsed from its stored string and rewritten as yyyy-MM-dd with
                // two-digit month and day, so 5 March 1990 becomes 1990-03-05.
                DateTime dt= Convert.ToDateTime(objUserInfo.DateOfBirth);
                string day = dt.Day.ToString();
                if (day.Length == 1)
                {
                    day = "0" + day;
                }
                string month = dt.Month.ToString();
                if (month.Length==1)
                {
                    month = "0" + month;
                }
                string year = dt.Year.ToString();
                string dates = year + "-" + month + "-" + day;
                txtDateOfBirth.Text = dates;
                // Lists are selected by stored value; a value missing from a list's items makes
                // the assignment throw, and the exception is rethrown out of the page.
                dpdMaritalStatus.SelectedValue = objUserInfo.MaritalStatus;
                txtHeight.Text = objUserInfo.Height;
                dpdDiet.SelectedValue = objUserInfo.Diet;
                RblDrink.SelectedValue = objUserInfo.Drink;
                RblSmoke.SelectedValue = objUserInfo.Smoke;
                RblDisablity.SelectedValue = objUserInfo.Disability;
                dpdReligion.SelectedValue = objUserInfo.Religion;
                dpdMotherTongue.SelectedValue = objUserInfo.MotherTongue;
                txtCommunity.Text = objUserInfo.Community;
                txtAbout.Text = objUserInfo.About;                 
                // The preview uses the same Images/User/ folder that ImageUpload writes to.
                txtProfilePic.Src = string.Format("{0}{1}", "Images/User/", objUserInfo.ImagePath.ToString());

            }
            catch (Exception)
            {

                throw;
            }
        }
        private void Save()
        {
            Controller objController = new Controller();//Object for controller
            UserInfo objUserInfo = new UserInfo();//Object for UserInfo
            
                // Nothing is saved or uploaded when a required field is empty.
                if (this.IsValidInput() == true)
              
            {
                objUserInfo.UserID = this.UserID;
                // Stored as the text in the box, which is the yyyy-MM-dd form LoadUserData put
                // there unless the user changed it.
                objUserInfo.DateOfBirth = txtDateOfBirth.Text;
                objUserInfo.MaritalStatus = dpdMaritalStatus.SelectedValue;
                objUserInfo.Height = txtHeight.Text.Trim();
                objUserInfo.Diet = dpdDiet.SelectedValue;
                objUserInfo.Drink = RblDrink.SelectedValue;
                objUserInfo.Smoke = RblSmoke.SelectedValue;
                objUserInfo.Disability = RblDisablity.SelectedValue;
                objUserInfo.Religion = dpdReligion.SelectedValue;
                objUserInfo.Community = txtCommunity.Text.Trim();
                // Mother tongue is saved by display text but reloaded by value, so it only
                // reselects when the two match.
                objUserInfo.MotherTongue = dpdMotherTongue.SelectedItem.Text;
                objUserInfo.About = txtAbout.Text.Trim();
                // With no file chosen, ImagePath keeps the UserInfo default and nothing is written
                // to disk. With a file, the image is saved before UpdateMyProfile runs, so the
                // file already exists when the record is updated.
                if (txtImageUpload.FileName != string.Empty)
                {
                    objUserInfo.ImagePath = NewFileName();
                    ImageUpload(objUserInfo.ImagePath);
                }
                objController.UpdateMyProfile(objUserInfo);

            }           

        }
        /// <summary>
        /// Builds a name from USER, the time of day to millionths of a second and the upload's
        /// extension: a .png chosen at 14:05:09.123456 becomes USER140509123456.png. An extension
        /// that no image decoder lists is dropped, and the file is then saved with no extension.
        /// </summary>
        private string NewFileName()
        {
            string urlExtension = Path.GetExtension(txtImageUpload.FileName);
            if (!IsImageExtension(urlExtension))
            {
                urlExtension = string.Empty;
            }
            return string.Format("{0}{1}{2}", "USER", DateTime.Now.ToString("HHmmssffffff"), urlExtension);
        }
        /// <summary>
        /// True when some installed GDI+ image decoder lists the extension. Each decoder gives
        /// semicolon-separated patterns such as *.JPG, so .jpg becomes *.jpg and is compared
        /// without case; a null or empty extension gives false.
        /// </summary>
        internal static bool IsImageExtension(string extension)
        {
            if (string.IsNullOrEmpty(extension))
            {
                return false;
            }
            string pattern = "*" + extension;
            return System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders()
                .Any(codec => codec.FilenameExtension != null && codec.FilenameExtension.Split(';')
                    .Any(ext => string.Equals(ext.Trim(), pattern, StringComparison.OrdinalIgnoreCase)));
        }
        /// <summary>
        /// Server.MapPath resolves the relative folder against the current request path to get the
        /// physical Images/User directory.
        /// </summary>
        private void ImageUpload(string fileName)//Function for saving the images in the folder
        {
            txtImageUpload.PostedFile.SaveAs(Server.MapPath("Images/User/" + fileName));

        }
        /// <summary>
        /// Each empty required field (community, date of birth, height) turns red, shows its label
        /// and takes focus, while a filled one is reset to grey. Every field is checked, and the
        /// last empty one keeps the focus.
        /// </summary>
        private bool IsValidInput()
        {
            System.Drawing.Color greydefault = System.Drawing.Color.FromName("#ccc");
            System.Drawing.Color redErroractive = System.Drawing.Color.FromName("#f30f0f");
            bool isValid = true;
            // Form validation...
            if (string.IsNullOrEmpty(txtCommunity.Text))
            {
                isValid = false;
                errCommunityRequired.Visible = true;
                txtCommunity.Focus();
                txtCommunity.BorderColor = redErroractive;
            }
            else if (txtCommunity.Text != string.Empty)
            {
                errCommunityRequired.Visible = false;
                txtCommunity.BorderColor = greydefault;
            }
            if (string.IsNullOrEmpty(txtDateOfBirth.Text))
            {
                isValid = false;
                errDateRequired.Visible = true;
                txtDateOfBirth.BorderColor = redErroractive;
                txtDateOfBirth.Focus();
            }
            else if (txtDateOfBirth.Text != string.Empty)
            {
                errDateRequired.Visible = false;
                txtDateOfBirth.BorderColor = greydefault;
            }
            if (string.IsNullOrEmpty(txtHeight.Text))
            {
                isValid = false;
                errHeightRequired.Visible = true;
                txtHeight.BorderColor = redErroractive;
                txtHeight.Focus();
            }
            else if (txtHeight.Text != string.Empty)
            {
                errHeightRequired.Visible = false;
                txtHeight.BorderColor = greydefault;
            }
            return isValid;
        }
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            Save();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("MyProfile");
        }

        protected void btnUpgrade_Click(object sender, EventArgs e)
        {
            Response.Redirect("PaymentPlan");
        }

        protected void btnLogout1_Click(object sender, EventArgs e)
        {
            // Clears the whole session, so every page that checks UserID redirects to Index
            // afterwards.
            Session.RemoveAll();
            Response.Redirect("Index");
        }

        protected void btnLogout_Click(object sender, EventArgs e)
        {
            Session.RemoveAll();
            Response.Redirect("Index");
        }
}
}
