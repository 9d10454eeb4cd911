/*
 * Serves the landing page. Each request reads the connPROD connection string and copies it into
 * session, and only the first, non-postback load fills both age dropdowns. Sign-in runs as a
 * static page web method: it looks for a Registration row whose email and password both match,
 * stores that user's id and first name in session, then sets DataEntryStatus to 1 on the user's
 * LogedInUsers row. The update reads the id back from session, so it has to run after SignIn has
 * stored it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace PerfectIndex
{
    public partial class index : System.Web.UI.Page
    {
        string con;
        protected void Page_Load(object sender, EventArgs e)
        {
            con = System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
            Session["connPROD"] = con;
            // Bound only on the first load. On postbacks the items come back from view state, and
            // binding again would reset the user's selection.
            if (!IsPostBack)
            {
                LoadAddingAge(18, 70);
            }
        }

        public  void LoadAddingAge(int from, int to)
        {
            List<string> ages = new List<string>();
            // The upper bound is exclusive, so LoadAddingAge(18, 70) yields 52 entries, "18"
            // through "69".
            for (int i = from; i < to; i++)
            {
                ages.Add(i.ToString());
            }
            inputAgeFrom.DataSource = ages;
            inputAgeFrom.DataBind();
            inputAgeTo.DataSource = ages;
            inputAgeTo.DataBind();
        }

        [System.Web.Services.WebMethod]
        public static bool SignIn(string Email, string pass)
        {
            using (SqlConnection objConnection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString))
            {
                objConnection.Open();

                SqlCommand cmd = new SqlCommand("SELECT id, email, password, FirstName FROM Registration WHERE (email = @Email) AND (password = @Password)", objConnection);
                // A null argument is sent as DBNull. Under the default NULL comparison rules it
                // matches no row, so SignIn returns false.
                cmd.Parameters.AddWithValue("@Email", (object)Email ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Password", (object)pass ?? DBNull.Value);
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (dr.HasRows)
                    {
                        HttpContext.Current.Session["UserID"] = dr["id"].ToString();
                        HttpContext.Current.Session["UserName"] = dr["FirstName"].ToString();
                    }
                    // This call has to come after the session writes above, because
                    // LoginUsersupdate reads the user id from Session["UserID"].
                    LoginUsersupdate();
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        private static void LoginUsersupdate()
        {
            using (SqlConnection objConnection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString))
            {
                objConnection.Open();

                string qrystr = "UPDATE [LogedInUsers]  SET[DataEntryStatus] = 1 WHERE(UserID = @UserID)";
                SqlCommand cmd = new SqlCommand(qrystr, objConnection);
                cmd.Parameters.AddWithValue("@UserID", HttpContext.Current.Session["UserID"].ToString());
                cmd.ExecuteNonQuery();
            }
        }

    }
}
