/*
 * Shows the payment plan page to a signed-in user, sets both header images from GetUserInfo on
 * every request, and clears the session on logout. Visitors without a UserID in session are sent
 * to Index.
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
    public partial class PaymentPlan : System.Web.UI.Page
    {
        private int UserID;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a missing session value into 0 before the null check; the
            // redirect then ends the request before LoadProfilePic runs.
            UserID = Convert.ToInt32(Session["UserID"]);
             if (Session["UserID"]==null)
            {
                Response.Redirect("Index");
            }
            LoadProfilePic();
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
        protected void btnLogout1_Click(object sender, EventArgs e)
        {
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
