/*
 * Admin sign-in page. A button click checks that both fields are non-empty, then asks the
 * spAdminCheck procedure whether the trimmed credentials match. On a match it stores a value under
 * the session key LoGiN and redirects to RegistererdUsers.aspx, which admits any request where
 * that key is not null. Otherwise the page shows an alert.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
namespace PerfetMarriage_01March2018_.Admin77
{
    public class login : System.Web.UI.Page
    {
        string oGateway;
        protected HtmlForm form;
        protected new HtmlInputText User;
        protected HtmlInputPassword password;
        protected void Page_Load(object sender, EventArgs e)
        {
            oGateway = System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
        }
        protected void btnSignIn_ServerClick(object sender, EventArgs e)
        {
            // Length is tested before trimming, so input made only of spaces passes this check and
            // reaches AdminCheck as empty strings.
            if (User.Value.Length > 0 && password.Value.Length > 0)
            {
                AdminCheck();
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alertMessage", "alert('Wrong Entry')", true);
            }
        }
        public void AdminCheck()
        {
            SqlConnection con = new SqlConnection(oGateway);
            con.Open();
            SqlCommand select = new SqlCommand("spAdminCheck", con);
            select.CommandType = CommandType.StoredProcedure;
            select.Parameters.Clear();
            select.Parameters.Add("@user", SqlDbType.NVarChar).Value = User.Value.Trim();
            select.Parameters.Add("@pass", SqlDbType.NVarChar).Value = password.Value.Trim();
            try
            {
                SqlDataReader dr = select.ExecuteReader();
               
                dr.Read();
                // Any row returned counts as a match; none of its columns are read.
                if (dr.HasRows)
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alertMessage", "alert('Successfully Login')", true);
                    Session["LoGiN"] = "SucEssFullYLO78";
                    Response.Redirect("RegistererdUsers.aspx");
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alertMessage", "alert('Wrong Entry')", true);
                }
            }
            finally
            {
                // The finally block closes the connection even when Response.Redirect ends the
                // request by throwing.
                con.Close();
            }
        }
    }
}
