/*
 * Serves an admin page that lists registered users in a grid and lets the admin give a user a
 * payment type. Access depends on the session key LoGiN, which the login page sets. A request
 * without that key is redirected to login.aspx. LoadData runs the GetRegisteredUsers procedure and
 * rebinds the grid. Entering edit mode sets the grid's edit row, and the rebind raises
 * RowDataBound, which fills that row's payment-type drop-down. Saving reads the chosen type and
 * the row's data key, inserts or updates the user's tblPayment record, then redirects back to this
 * page.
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
using System.Linq;
namespace PerfetMarriage_01March2018_.Admin77
{
    public class RegistererdUsers : System.Web.UI.Page
    {
        /// <summary>
        /// Connection string named connPROD, read again on every Page_Load. The grid handlers all
        /// use it, and they run after Page_Load within the same request.
        /// </summary>
        string oGateway;
        protected HtmlForm form1;
        protected HtmlButton logout;
        protected GridView dgvUsers;
        protected void Page_Load(object sender, EventArgs e)
        {
            oGateway = System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
            // With no session key, the user is redirected on both first requests and postbacks. A
            // first request with the key set binds the grid. A postback with the key set skips
            // binding, so the grid keeps its view state for the edit, cancel and update handlers,
            // which rebind themselves.
            if (!IsPostBack || Session["LoGiN"] == null)
            {

                if (Session["LoGiN"] != null)
                {

                    LoadData();
                }
                else
                {
                    Response.Redirect("login.aspx");
                }
            }
        }

        /// <summary>
        /// Fills a DataSet with the procedure's result as a table named al and binds the grid to
        /// it. With no DataMember set, the grid shows the DataSet's first table. Binding raises
        /// RowDataBound for each row, so EditIndex must be set before this is called.
        /// </summary>
        private void LoadData()
        {
            using (SqlConnection con = new SqlConnection(oGateway))
            {
                con.Open();
                SqlCommand select = new SqlCommand("GetRegisteredUsers", con);
                select.CommandType = CommandType.StoredProcedure;
                select.Parameters.Clear();

                DataSet ds = new DataSet();
                SqlDataAdapter ad = new SqlDataAdapter(select);
                ad.Fill(ds, "al");
                dgvUsers.DataSource = null;
                dgvUsers.DataSource = ds;
                dgvUsers.DataBind();
            }

        }
        /// <summary>
        /// An EditIndex of -1 puts every row back in display mode, and the rebind redraws the grid
        /// in that state.
        /// </summary>
        protected void CancelEdit(object sender, GridViewCancelEditEventArgs e)
        {
            dgvUsers.EditIndex = -1;
            LoadData();

        }

        protected void RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            // Only the row in edit mode holds the drop-down, so header, footer and other data rows
            // are skipped. The edit template must contain a DropDownList with ID ddlPaymentType
            // for the cast below to find it.
            if ((e.Row.RowType == DataControlRowType.DataRow) && (dgvUsers.EditIndex == e.Row.RowIndex))
            {
                // Populate your dropdown list from a database
                DropDownList ddlPaymentType = (DropDownList)e.Row.FindControl("ddlPaymentType");


                using (SqlConnection cn = new SqlConnection(oGateway))
                {


                    // The drop-down shows PaymentTypeName but posts back paymentTypeId, which
                    // dgvUsers_RowUpdating reads as the selected value.
                    string select = "SELECT paymentTypeId, PaymentTypeName FROM  PaymentType";
                    cn.Open();
                    SqlDataAdapter da = new SqlDataAdapter(new SqlCommand(select, cn));
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    ddlPaymentType.DataSource = ds;
                    ddlPaymentType.DataTextField = "PaymentTypeName";
                    ddlPaymentType.DataValueField = "paymentTypeId";
                    ddlPaymentType.DataBind();

                }
            }
        }
        /// <summary>
        /// Clearing the key is enough to log out, because Page_Load only tests whether the key is
        /// null.
        /// </summary>
        protected void logout_ServerClick(object sender, EventArgs e)
        {
            Session["LoGiN"] = null;
            Response.Redirect("login.aspx");
        }
        protected void dgvUsers_RowUpdating(object sender, System.Web.UI.WebControls.GridViewUpdateEventArgs e)
        {
            try
            {
                // Takes the choice from the edited row's drop-down. The grid needs DataKeyNames
                // set so that DataKeys yields the user id for the same row index.
                var paymentTypeId = (dgvUsers.Rows[e.RowIndex].FindControl("ddlPaymentType") as DropDownList).SelectedItem.Value;

                string userId = dgvUsers.DataKeys[e.RowIndex].Value.ToString();
                // Today's date, formatted by the server's current culture, is written as
                // ExpiryDate on both insert and update.
                string dt = DateTime.Now.ToShortDateString();

                using (SqlConnection con = new SqlConnection(oGateway))
                {
                    string sql = "SELECT UserId FROM tblPayment WHERE(UserId = @UserId)";
                    int n = 0;
                    using (SqlCommand cmd = new SqlCommand(sql, con))
                    {
                        cmd.Parameters.AddWithValue("@UserId", userId);
                        con.Open();
                        // ExecuteScalar returns the first column of the first row, or null when no
                        // row matches, and Convert.ToInt32(null) gives 0. So n is 0 for a user
                        // with no payment record and is the user's id otherwise.
                        n = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                    if (n == 0)
                    {
                        // paymentAmount and ExpiryKey are copied from the PaymentType row that
                        // matches the chosen id. If no row matches, both subqueries yield NULL.
                        string insert = @"INSERT INTO [tblPayment]
                                     ([UserId]
                             ,[paymentTypeId]
                             ,[paymentAmount]
                             ,[ExpiryDate]
                             ,[ExpiryKey])
                             VALUES
                             (@UserId
                              ,@PaymentTypeId
                             ,(SELECT  paymentAmount from PaymentType WHERE(paymentTypeId = @PaymentTypeId))
                             ,@ExpiryDate
                             ,(SELECT  DaysAllowed FROM   PaymentType WHERE (paymentTypeId = @PaymentTypeId)))";



                        using (SqlCommand cmdSave = new SqlCommand(insert, con))
                        {
                            cmdSave.Parameters.AddWithValue("@UserId", userId);
                            cmdSave.Parameters.AddWithValue("@PaymentTypeId", paymentTypeId);
                            cmdSave.Parameters.AddWithValue("@ExpiryDate", dt);

                            if (con.State == ConnectionState.Closed)
                            {
                                con.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ToString();
                                con.Open();
                            }
                            cmdSave.ExecuteNonQuery();
                            Response.Write("<script>alert('Saved Successfully');</script>");
                            // Redirecting loads the page as a new request, so the grid leaves edit
                            // mode and is rebound with the saved data.
                            Response.Redirect("RegistererdUsers.aspx");

                        }
                    }
                    else
                    {

                        // An existing record keeps its row and gets a new ExpiryDate, plus the
                        // amount and DaysAllowed of the chosen type, looked up the same way as in
                        // the insert.
                        string update = @"UPDATE [tblPayment]
                            SET [ExpiryDate] = @ExpiryDate
                              ,[paymentAmount] = (SELECT  paymentAmount from PaymentType WHERE(paymentTypeId = @PaymentTypeId))
                             ,[ExpiryKey] =  (SELECT  DaysAllowed FROM   PaymentType WHERE (paymentTypeId = @PaymentTypeId))
                              WHERE([UserId] = @UserId)";

                        using (SqlCommand cmdSave = new SqlCommand(update, con))
                        {
                            cmdSave.Parameters.AddWithValue("@ExpiryDate", dt);
                            cmdSave.Parameters.AddWithValue("@PaymentTypeId", paymentTypeId);
                            cmdSave.Parameters.AddWithValue("@UserId", userId);

                            if (con.State == ConnectionState.Closed)
                            {
                                con.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ToString();
                                con.Open();
                            }
                            cmdSave.ExecuteNonQuery();
                            con.Close();
                            Response.Write("<script>alert('Saved Successfully');</script>");
                            Response.Redirect("RegistererdUsers.aspx");
                        }
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Marks the clicked row for editing. The rebind renders that row's edit template, and
        /// RowDataBound then fills its drop-down.
        /// </summary>
        protected void dgvUsers_RowEditing(object sender, GridViewEditEventArgs e)
        {
            dgvUsers.EditIndex = e.NewEditIndex;
            LoadData();
        }
    }
}
