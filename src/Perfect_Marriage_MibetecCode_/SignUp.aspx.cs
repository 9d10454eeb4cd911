/*
 * Runs a two-step registration page. The first panel collects the user's own profile and photo,
 * and once that is stored, the second panel collects partner preferences for the same user.
 * Country, state and city lists are served as rows of id and name by three static page web
 * methods. The location ids that get saved are read from hidden fields, not from the dropdowns.
 * btnSubmit_Click validates the form, saves the photo, runs spAddRegistration and keeps the
 * returned id in view state. btnPartSubmit_Click later sends that id with spAddPartnerPreference,
 * so the two submits must happen in that order on the same page.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


namespace Perfect_Marriage_MibetecCode_
{
    public partial class SignUp : System.Web.UI.Page
    {
        /// <summary>
        /// Set on every request in Page_Load. The submit handlers open their connections with it,
        /// and the page lifecycle runs Page_Load before postback event handlers.
        /// </summary>
        string con;
        protected void Page_Load(object sender, EventArgs e)
        {
            con = System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;

            // On the first load only the profile panel is shown and the age lists are filled.
            // Later postbacks keep both the panel visibility and the list items through view
            // state.
            if (!IsPostBack)
            {
                pnlUser.Visible = true;
                pnlMatch.Visible = false;
                this.LoadAddingAge(18, 70);
            }
        }

        public void LoadAddingAge(int from, int to)
        {
            List<string> ages = new List<string>();
            // The upper bound is exclusive: 18 to 70 gives "18" through "69". The same list is
            // bound to both the from and the to dropdowns.
            for (int i = from; i < to; i++)
            {
                ages.Add(i.ToString());
            }
            ddlAgeFrom.DataSource = ages;
            ddlAgeFrom.DataBind();
            ddlAgeTo.DataSource = ages;
            ddlAgeTo.DataBind();
        }

        [System.Web.Services.WebMethod]
        public static List<CountryDetails> CountryBind()
        {
            List<CountryDetails> lstCountry = new List<CountryDetails>();
            SqlConnection objConnection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString);
            using (SqlCommand cmd = new SqlCommand("SELECT  id, name FROM  countries", objConnection))
            {
                DataTable dt = new DataTable();
                // The connection is never opened here. SqlDataAdapter.Fill opens a closed
                // connection for the fill and closes it again afterwards.
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);
                // Each row becomes one CountryDetails with its id and name as text. Rows keep the
                // order the query returns them in, and the query has no ORDER BY.
                foreach (DataRow dtrow in dt.Rows)
                {
                    CountryDetails country = new CountryDetails();
                    country.CountryId = dtrow["id"].ToString();
                    country.CountryName = dtrow["name"].ToString();
                    lstCountry.Add(country);
                }
            }
            return lstCountry;
        }

        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static List<StateDetails> StateBind(string CountryId)
        {
            List<StateDetails> lstState = new List<StateDetails>();

            // "Select" is treated as the placeholder choice and returns an empty list without
            // querying the database.
            if (CountryId != "Select")
            {
                // A non-numeric string throws FormatException here, and one beyond Int32 range
                // throws OverflowException, before any query runs. A null id converts to 0 without
                // throwing.
                Convert.ToInt32(CountryId);

                SqlConnection objConnection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString);
                using (SqlCommand cmd = new SqlCommand("SELECT  [id],[name],[country_id] FROM [states] WHERE (country_id = @CountryId)", objConnection))
                {
                    // The id is sent as the original string. A null id goes out as DBNull, matches
                    // no row, and so produces an empty list.
                    cmd.Parameters.AddWithValue("@CountryId", (object)CountryId ?? DBNull.Value);
                    DataTable dt = new DataTable();
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                    foreach (DataRow dtrow in dt.Rows)
                    {
                        StateDetails state = new StateDetails();
                        state.StateId = dtrow["id"].ToString();
                        state.StateName = dtrow["name"].ToString();
                        lstState.Add(state);
                    }
                }
            }
            return lstState;
        }

        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static List<CityDetails> CityBind(string StateId)
        {
            List<CityDetails> lstCity = new List<CityDetails>();
            // Uses the same placeholder and numeric checks as StateBind. "Select" returns an empty
            // list, and "abc" throws FormatException at the conversion below.
            if (StateId != "Select")
            {
                Convert.ToInt32(StateId);
                SqlConnection objConnection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString);
                using (SqlCommand cmd = new SqlCommand("SELECT  id, name FROM cities WHERE (state_id = @StateId)", objConnection))
                {
                    cmd.Parameters.AddWithValue("@StateId", (object)StateId ?? DBNull.Value);
                    DataTable dt = new DataTable();
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                    foreach (DataRow dtrow in dt.Rows)
                    {
                        CityDetails city = new CityDetails();
                        city.CityId = dtrow["id"].ToString();
                        city.CityName = dtrow["name"].ToString();
                        lstCity.Add(city);
                    }
                }
            }
            return lstCity;
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Stores the profile only when every check in IsInputValidate passes. On failure the
        /// marked controls keep their red borders and the profile panel stays shown.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {

            try
            {
                if (IsInputValidate() == true)
                {
                    string ImagePath = string.Empty;
                    if (FileUploadImage.FileName.Trim().Length > 0)
                    {
                        // ImagePath receives only the generated file name, not a full path, and
                        // that name is what spAddRegistration is given.
                        ImagePath = UploadImage();
                    }
                    // The using block disposes the connection even if ExecuteScalar throws.
                    using (SqlConnection objConnection = new SqlConnection(con))
                    {
                        objConnection.Open();
                        SqlCommand objSqlCommand = new SqlCommand("spAddRegistration", objConnection);
                        objSqlCommand.CommandType = CommandType.StoredProcedure;
                        // Email, password and free-text fields are trimmed. Dropdown and radio
                        // choices are sent as the visible item text, not the item value.
                        objSqlCommand.Parameters.Add("@email", SqlDbType.VarChar).Value = txtEmail.Text.Trim();
                        objSqlCommand.Parameters.Add("@password", SqlDbType.VarChar).Value = txtPassword.Text.Trim();
                        objSqlCommand.Parameters.Add("@profile", SqlDbType.VarChar).Value = create_profile.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@gender", SqlDbType.VarChar).Value = gender.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@contact", SqlDbType.VarChar).Value = txtContactNo.Text.Trim();
                        objSqlCommand.Parameters.Add("@txtImagePath", SqlDbType.Text).Value = ImagePath;
                        objSqlCommand.Parameters.Add("@FirstName", SqlDbType.VarChar).Value = txtFirstName.Text.Trim();
                        objSqlCommand.Parameters.Add("@LastName", SqlDbType.VarChar).Value = txtLastName.Text.Trim();
                        // The date string is converted to a SQL date when the command executes, so
                        // an unparsable value fails at ExecuteScalar, not on this line.
                        objSqlCommand.Parameters.Add("@DateOfBirth", SqlDbType.Date).Value = txtDob.Value.Trim();
                        objSqlCommand.Parameters.Add("@Community", SqlDbType.VarChar).Value = txtCommunity.Text.Trim();
                        objSqlCommand.Parameters.Add("@Religion", SqlDbType.VarChar).Value = religion.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@MotherTongue", SqlDbType.VarChar).Value = mother_tougne.SelectedItem.Text;
                        // The location ids come from the hidden fields. As Int parameters they
                        // must hold integer text, and an empty value fails when the command
                        // executes.
                        objSqlCommand.Parameters.Add("@CountryId", SqlDbType.Int).Value = hfCountry.Value;
                        objSqlCommand.Parameters.Add("@StateId", SqlDbType.Int).Value = hfState.Value;
                        objSqlCommand.Parameters.Add("@CityId", SqlDbType.Int).Value = hfCity.Value;
                        objSqlCommand.Parameters.Add("@MaritalStatus", SqlDbType.VarChar).Value = maritl_status.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@EducationLevel", SqlDbType.VarChar).Value = education_level.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@EducationField", SqlDbType.VarChar).Value = txtEducationField.Text.Trim();
                        objSqlCommand.Parameters.Add("@WorkWith", SqlDbType.VarChar).Value = work_with.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@Designation", SqlDbType.VarChar).Value = txtDesignation.Text.Trim();
                        objSqlCommand.Parameters.Add("@AnnualIncome", SqlDbType.VarChar).Value = annual_income.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@Diet", SqlDbType.VarChar).Value = dite.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@Height", SqlDbType.VarChar).Value = txtHeight.Text.Trim();
                        objSqlCommand.Parameters.Add("@Smoke", SqlDbType.VarChar).Value = RblSmoke.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@Drink", SqlDbType.VarChar).Value = RblDrink.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@Disability", SqlDbType.VarChar).Value = RblDisablity.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@About", SqlDbType.VarChar).Value = txtDescribeYourself.Text.Trim();
                        // ExecuteScalar returns the first column of the first row from the
                        // procedure, and that value is kept in view state as the new user's id.
                        // btnPartSubmit_Click reads it back on a later postback to link the
                        // partner preferences to this user.
                        ViewState["UserId"] = objSqlCommand.ExecuteScalar();
                    }

                    // The panels switch only after the insert returns. An exception above leaves
                    // the profile panel shown.
                    pnlMatch.Visible = true;
                    pnlUser.Visible = false;

                    // Response.Write output is sent ahead of the page's rendered markup, so the
                    // alert fires as the response starts loading.
                    Response.Write("<script>alert('Submited Successfully..')</script>");
                }
                else
                {
                    Response.Write("<script>alert('Fill all boxes or select options to Submit')</script>");
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }


        }

        /// <summary>
        /// Builds a file name from "USER", the current time of day and the upload's extension, then
        /// saves the file under Images/User. For example, photo.jpg posted at 14:05:09.123456
        /// becomes USER140509123456.jpg, because HHmmss gives 140509 and ffffff adds six
        /// fractional-second digits.
        /// </summary>
        private string UploadImage()
        {
            // GetExtension keeps the leading dot, as in ".jpg", so it can be appended directly
            // after the timestamp.
            string NewProPic = Path.GetExtension(FileUploadImage.FileName);
            if (!PerfetMarriage_01March2018_.EditProfile.IsImageExtension(NewProPic))
            {
                NewProPic = string.Empty;
            }
            NewProPic = string.Format("{0}{1}{2}", "USER", DateTime.Now.ToString("HHmmssffffff"), NewProPic);
            // Server.MapPath resolves the relative Images/User path against the directory of the
            // current request.
            FileUploadImage.PostedFile.SaveAs(Server.MapPath("Images/User/" + NewProPic));

            return NewProPic;
        }

        /// <summary>
        /// Checks every required field instead of stopping at the first gap, so all missing inputs
        /// are marked red in a single pass. A dropdown counts as unset at index 0, the placeholder
        /// item, and a radio list counts as unset when nothing is selected. Each Focus call
        /// replaces the previous one, so focus ends on the last failing control that calls Focus.
        /// </summary>
        private bool IsInputValidate()
        {
            bool result = true;

            if (string.IsNullOrEmpty(txtEmail.Text))
            {
                txtEmail.BorderColor = System.Drawing.Color.Red;
                txtEmail.BorderWidth = 2;
                txtEmail.Focus();
                result = false;
            }
            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                txtPassword.BorderColor = System.Drawing.Color.Red;
                txtPassword.BorderWidth = 2;
                txtPassword.Focus();
                result = false;
            }
            if (string.IsNullOrEmpty(txtContactNo.Text))
            {
                txtContactNo.BorderColor = System.Drawing.Color.Red;
                txtContactNo.BorderWidth = 2;
                txtContactNo.Focus();
                result = false;
            }
            if (string.IsNullOrEmpty(txtFirstName.Text))
            {
                txtFirstName.BorderColor = System.Drawing.Color.Red;
                txtFirstName.BorderWidth = 2;
                txtFirstName.Focus();
                result = false;
            }
            if (string.IsNullOrEmpty(txtLastName.Text))
            {
                txtLastName.BorderColor = System.Drawing.Color.Red;
                txtLastName.BorderWidth = 2;
                txtLastName.Focus();
                result = false;
            }
            // FileName is empty when no file was posted, so a photo is required before anything is
            // saved.
            if (string.IsNullOrEmpty(FileUploadImage.FileName))
            {
                FileUploadImage.BorderColor = System.Drawing.Color.Red;
                FileUploadImage.Focus();
                result = false;
            }
            if (string.IsNullOrEmpty(txtHeight.Text))
            {
                txtHeight.BorderColor = System.Drawing.Color.Red;
                txtHeight.BorderWidth = 2;
                result = false;
            }
            if (string.IsNullOrEmpty(txtDescribeYourself.Text))
            {
                txtDescribeYourself.BorderColor = System.Drawing.Color.Red;
                txtDescribeYourself.Focus();
                result = false;
            }
            if (create_profile.SelectedIndex == 0)
            {
                create_profile.BorderColor = System.Drawing.Color.Red;
                result = false;
            }
            if (gender.SelectedIndex == 0)
            {
                gender.BorderColor = System.Drawing.Color.Red;
                result = false;
            }
            // txtDob is an HTML input control with no BorderColor property, so the red border is
            // written as an inline style attribute instead.
            if (string.IsNullOrEmpty(txtDob.Value))
            {
                txtDob.Focus();
                txtDob.Attributes.Add("style", "border:1px solid red");
                result = false;
            }
            if (religion.SelectedIndex == 0)
            {
                religion.Focus();
                religion.BorderColor = System.Drawing.Color.Red;
                result = false;
            }
            if (mother_tougne.SelectedIndex == 0)
            {
                mother_tougne.BorderColor = System.Drawing.Color.Red;
                result = false;
            }
            if (ddlcountry.SelectedIndex == 0)
            {
                ddlcountry.BorderColor = System.Drawing.Color.Red;
                result = false;
            }
            if (ddlstate.SelectedIndex == 0)
            {
                ddlstate.BorderColor = System.Drawing.Color.Red;
                result = false;
            }
            if (ddlcity.SelectedIndex == 0)
            {
                ddlcity.BorderColor = System.Drawing.Color.Red;
                result = false;
            }
            if (maritl_status.SelectedIndex == 0)
            {
                maritl_status.Focus();
                maritl_status.BorderColor = System.Drawing.Color.Red;
                result = false;
            }
            if (education_level.SelectedIndex == 0)
            {
                education_level.Focus();
                education_level.BorderColor = System.Drawing.Color.Red;
                result = false;
            }
            if (work_with.SelectedIndex == 0)
            {
                work_with.Focus();
                result = false;
                work_with.BorderColor = System.Drawing.Color.Red;
            }
            if (annual_income.SelectedIndex == 0)
            {
                annual_income.Focus();
                annual_income.BorderColor = System.Drawing.Color.Red;
                result = false;
            }
            // A radio list with no selection has a null SelectedItem. The null test comes first,
            // so reading Text never touches null.
            if (RblSmoke.SelectedItem == null || RblSmoke.SelectedItem.Text == string.Empty)
            {
                result = false;
                RblSmoke.BorderColor = System.Drawing.Color.Red;
            }
            if (dite.SelectedIndex == 0)
            {
                result = false;
                dite.BorderColor = System.Drawing.Color.Red;
            }
            if (ddlcountry.SelectedIndex == 0)
            {
                result = false;
                ddlcountry.BorderColor = System.Drawing.Color.Red;
            }
            if (ddlstate.SelectedIndex == 0)
            {
                result = false;
                ddlstate.BorderColor = System.Drawing.Color.Red;
            }
            if (ddlcity.SelectedIndex == 0)
            {
                result = false;
                ddlcity.BorderColor = System.Drawing.Color.Red;
            }
            if (RblDrink.SelectedItem == null || RblDrink.SelectedItem.Text == string.Empty)
            {
                result = false;
                RblDrink.BorderColor = System.Drawing.Color.Red;
            }
            if (RblDisablity.SelectedItem == null || RblDisablity.SelectedItem.Text == string.Empty)
            {
                result = false;
                RblDisablity.BorderColor = System.Drawing.Color.Red;
            }
            return result;
        }

        /// <summary>
        /// Saves partner preferences for the id that btnSubmit_Click stored in view state. On
        /// success it shows the profile panel again; on failure it keeps the partner panel shown
        /// with the failing fields marked.
        /// </summary>
        protected void btnPartSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsPartnerInputValidate() == true)
                {
                    using (SqlConnection objConnection = new SqlConnection(con))
                    {
                        objConnection.Open();
                        SqlCommand objSqlCommand = new SqlCommand("spAddPartnerPreference", objConnection);
                        objSqlCommand.CommandType = CommandType.StoredProcedure;
                        objSqlCommand.Parameters.Clear();
                        // The value is whatever ExecuteScalar returned during the profile submit.
                        // Because view state travels with the page, it is present only when this
                        // postback comes from the page that ran that submit.
                        objSqlCommand.Parameters.Add("@UserId", SqlDbType.Int).Value = ViewState["UserId"];
                        objSqlCommand.Parameters.Add("@Gender", SqlDbType.VarChar).Value = ddlpartGender.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@Community", SqlDbType.VarChar).Value = txtPartCommunity.Text.Trim();
                        objSqlCommand.Parameters.Add("@Religion", SqlDbType.VarChar).Value = ddlPartReligion.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@MotherTongue", SqlDbType.VarChar).Value = ddlPartMotherTongue.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@CountryId", SqlDbType.Int).Value = hfPartCountry.Value;
                        objSqlCommand.Parameters.Add("@StateId", SqlDbType.Int).Value = hfPartState.Value;
                        objSqlCommand.Parameters.Add("@CityId", SqlDbType.Int).Value = hfPartCity.Value;
                        objSqlCommand.Parameters.Add("@MaritalStatus", SqlDbType.VarChar).Value = ddlPartMaritalStatus.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@EducationLevel", SqlDbType.VarChar).Value = ddlPartEducatoinLevel.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@EducationField", SqlDbType.VarChar).Value = txtPartEducationField.Text.Trim();
                        objSqlCommand.Parameters.Add("@Diet", SqlDbType.VarChar).Value = ddlPartDiet.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@Height", SqlDbType.VarChar).Value = txtPartHeight.Text.Trim();
                        // The age bounds are sent as item text, "18" to "69", and are converted to
                        // Int when the command executes.
                        objSqlCommand.Parameters.Add("@PAgeFrom", SqlDbType.Int).Value = ddlAgeFrom.SelectedItem.Text;
                        objSqlCommand.Parameters.Add("@PAgeTo", SqlDbType.Int).Value = ddlAgeTo.SelectedItem.Text;
                        objSqlCommand.ExecuteNonQuery();
                    }

                    Response.Write("<script>alert('Submited Successfully..')</script>");

                    // Registered as a startup script, so clearfields() runs on the client after
                    // the page's markup has loaded.
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "CallMyFunction", "clearfields()", true);

                    pnlUser.Visible = true;
                    pnlMatch.Visible = false;
                }
                else
                {
                    // The panels are set explicitly so the partner form stays visible, with its
                    // highlighted fields, after a failed postback.
                    pnlMatch.Visible = true;
                    pnlUser.Visible = false;
                    Response.Write("<script>alert('Fill all boxes or select options That are highlighted')</script>");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses the same marking scheme as IsInputValidate, but for the partner form. The community
        /// text must not be empty, and each listed dropdown must be past its placeholder at index
        /// 0. Every failing control is marked, and only the community box takes focus.
        /// </summary>
        private bool IsPartnerInputValidate()
        {
            bool result = true;
            if (string.IsNullOrEmpty(txtPartCommunity.Text))
            {
                txtPartCommunity.BorderColor = System.Drawing.Color.Red;
                txtPartCommunity.BorderWidth = 2;
                txtPartCommunity.Focus();
                result = false;
            }
            if (ddlpartGender.SelectedIndex == 0)
            {
                result = false;
                ddlpartGender.BorderColor = System.Drawing.Color.Red;
            }
            if (ddlPartReligion.SelectedIndex == 0)
            {
                result = false;
                ddlPartReligion.BorderColor = System.Drawing.Color.Red;
            }
            if (ddlPartMotherTongue.SelectedIndex == 0)
            {
                result = false;
                ddlPartMotherTongue.BorderColor = System.Drawing.Color.Red;
            }
            if (ddlPartMaritalStatus.SelectedIndex == 0)
            {
                result = false;
                ddlPartMaritalStatus.BorderColor = System.Drawing.Color.Red;
            }
            if (ddlPartCountry.SelectedIndex == 0)
            {
                result = false;
                ddlPartCountry.BorderColor = System.Drawing.Color.Red;
            }
            if (ddlPartStates.SelectedIndex == 0)
            {
                result = false;
                ddlPartStates.BorderColor = System.Drawing.Color.Red;
            }
            if (ddlPartCity.SelectedIndex == 0)
            {
                result = false;
                ddlPartCity.BorderColor = System.Drawing.Color.Red;
            }
            if (ddlPartEducatoinLevel.SelectedIndex == 0)
            {
                result = false;
                ddlPartEducatoinLevel.BorderColor = System.Drawing.Color.Red;
            }

            return result;
        }

        /// <summary>
        /// These are the result shapes for the three web methods, and their ids are kept as the
        /// strings read from the data rows.
        /// </summary>
        public class CountryDetails
        {
            public string CountryId { get; set; }
            public string CountryName { get; set; }
        }
        public class StateDetails
        {
            public string CountryId { get; set; }
            public string StateId { get; set; }
            public string StateName { get; set; }
        }
        public class CityDetails
        {
            public string StateId { get; set; }
            public string CityId { get; set; }
            public string CityName { get; set; }
        }
    }
}
