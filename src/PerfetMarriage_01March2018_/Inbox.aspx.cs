/*
 * Lists the messages sent to the signed-in user, with each sender's full name and image path. It
 * queries the database directly through the connPROD connection string and binds the rows to
 * lvInbox on first load.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace PerfetMarriage_01March2018_
{
    public partial class Inbox : System.Web.UI.Page
    {
        string con;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["UserID"]==null)
            {
                Response.Redirect("Index");
            }
             con = System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
            if (!IsPostBack)
            {
                LoadMessages();
            }
        }
        private void LoadMessages()
        {
            try
            {
                // The session id goes in as a SQL parameter rather than into the query text. Rows
                // join tblMessage.UserID to Registration.id, so the name and image belong to the
                // sender.
                string UserID = Session["UserID"].ToString();
                if (UserID != "")
                {
                    using (SqlConnection sqlCon = new SqlConnection(con))
                    {
                        using (SqlCommand sqlCmd = new SqlCommand("SELECT  tblMessage.Message, tblMessage.dteEntryDate, Concat (Registration.FirstName+ ' ', Registration.LastName) as UserName, Registration.txtImagePath\t\t\r\nFROM            tblMessage INNER JOIN\r\n                         Registration ON tblMessage.UserID = Registration.id\r\nWHERE(tblMessage.ToUserID = @ToUserID)", sqlCon))
                        {
                            sqlCmd.Parameters.AddWithValue("@ToUserID", UserID);
                            DataSet ds = new DataSet();
                            SqlDataAdapter da = new SqlDataAdapter(sqlCmd);
                            // Fill opens and closes the connection itself; the ListView binds to
                            // the DataSet's first table.
                            da.Fill(ds);
                            lvInbox.DataSource = null;
                            lvInbox.DataSource = ds;
                            lvInbox.DataBind();
                        }

                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
