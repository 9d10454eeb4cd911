/*
 * Reads and writes a member's profile, partner preference and profile lists by calling stored
 * procedures on the database named by the connPROD connection string. Every call goes through
 * Fill, which attaches a new connection, marks the command as a stored procedure and loads every
 * result set into a DataSet. GetProfileData and GetMyPartnerPreference copy the first table into a
 * UserInfo. The update methods run their procedure and discard whatever it returns. The list
 * methods hand the DataSet back unchanged.
 */
using System.Data;
using System.Data.SqlClient;
using PerfetMarriage_01March2018_.App_Info;

namespace PerfetMarriage_01March2018_.DAL
{
    /// <summary>
    /// The member's data, through the stored procedures of the connPROD database.
    /// </summary>
    public class User
    {
        /// <summary>
        /// Read when each User is constructed. If connPROD is missing from the configuration, the
        /// indexer gives null and reading ConnectionString throws a NullReferenceException during
        /// construction.
        /// </summary>
        string con = System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;

        private DataSet Fill(SqlCommand objSqlCommand)
        {
            // Each call gets its own connection. SqlDataAdapter.Fill opens a closed connection
            // itself and closes it again afterwards. The DataSet stays usable after the using
            // block disposes the connection.
            using (SqlConnection objConnection = new SqlConnection(con))
            {
                objSqlCommand.Connection = objConnection;
                // Set here so that callers only name the procedure and add its parameters.
                objSqlCommand.CommandType = CommandType.StoredProcedure;
                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(objSqlCommand);
                da.Fill(ds);
                return ds;
            }
        }

        public UserInfo GetProfileData(int UserID)
        {
            SqlCommand objSqlCommand = new SqlCommand("spGetProfileData");
            objSqlCommand.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;
            UserInfo oUserInfo = new UserInfo();
            // Every row of the first table is copied into the same object, so with several rows
            // the last one wins. With no rows the UserInfo keeps its defaults, and even UserID is
            // left unset. A NULL column arrives as DBNull, whose ToString gives an empty string,
            // so no property ends up null from a NULL value.
            foreach (DataRow dr in Fill(objSqlCommand).Tables[0].Rows)
            {
                oUserInfo.UserID = UserID;
                oUserInfo.Email = dr["email"].ToString();
                oUserInfo.ProfileFor = dr["profile"].ToString();
                oUserInfo.Gender = dr["gender"].ToString();
                oUserInfo.Contact = dr["contact"].ToString();
                oUserInfo.ImagePath = dr["txtImagePath"].ToString();
                oUserInfo.FirstName = dr["FirstName"].ToString();
                oUserInfo.LastName = dr["LastName"].ToString();
                oUserInfo.DateOfBirth = dr["DOB"].ToString();
                oUserInfo.Age = dr["Age"].ToString();
                oUserInfo.Community = dr["Community"].ToString();
                oUserInfo.Religion = dr["Religion"].ToString();
                oUserInfo.MotherTongue = dr["MotherTongue"].ToString();
                oUserInfo.CountryID = dr["CountryId"].ToString();
                oUserInfo.StateID = dr["StateId"].ToString();
                oUserInfo.CityID = dr["CityId"].ToString();
                oUserInfo.MaritalStatus = dr["MaritalStatus"].ToString();
                oUserInfo.EducationLevel = dr["EducationLevel"].ToString();
                oUserInfo.EducationField = dr["EducationField"].ToString();
                oUserInfo.WorkingWith = dr["WorkWith"].ToString();
                oUserInfo.Designation = dr["Designation"].ToString();
                oUserInfo.AnnualIncome = dr["AnnualIncome"].ToString();
                oUserInfo.Diet = dr["Diet"].ToString();
                oUserInfo.Height = dr["Height"].ToString();
                oUserInfo.Smoke = dr["Smoke"].ToString();
                oUserInfo.Drink = dr["Drink"].ToString();
                oUserInfo.Disability = dr["Disability"].ToString();
                oUserInfo.About = dr["About"].ToString();
            }
            return oUserInfo;
        }

        public UserInfo GetMyPartnerPreference(int UserID)
        {
            SqlCommand objSqlCommand = new SqlCommand("spGetMyPartnerPreference");
            objSqlCommand.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;
            UserInfo oUserInfo = new UserInfo();
            // Follows the same last-row rule as GetProfileData. It fills the same UserInfo
            // properties the profile uses (Height, Religion, Community and the rest), so a caller
            // that needs both the profile and the preference must keep two objects.
            foreach (DataRow dr in Fill(objSqlCommand).Tables[0].Rows)
            {
                oUserInfo.UserID = UserID;
                oUserInfo.PartnerAgeFrom = dr["PAgeFrom"].ToString();
                oUserInfo.PartnerAgeTo = dr["PAgeTo"].ToString();
                oUserInfo.Height = dr["Height"].ToString();
                oUserInfo.Religion = dr["Religion"].ToString();
                oUserInfo.Community = dr["Community"].ToString();
                oUserInfo.MotherTongue = dr["MotherTongue"].ToString();
                oUserInfo.MaritalStatus = dr["MaritalStatus"].ToString();
                oUserInfo.EducationLevel = dr["EducationLevel"].ToString();
                oUserInfo.EducationField = dr["EducationField"].ToString();
                oUserInfo.CountryID = dr["CountryId"].ToString();
                oUserInfo.StateID = dr["StateId"].ToString();
                oUserInfo.CityID = dr["CityId"].ToString();
            }
            return oUserInfo;
        }

        public void UpdateMyProfile(UserInfo oUserInfo)
        {
            SqlCommand objSqlCommand = new SqlCommand("spUpdateMyProfile");
            // Only these thirteen values are sent. The names, email, contact, country, state, city
            // and education fields of the UserInfo are not passed to spUpdateMyProfile.
            objSqlCommand.Parameters.Add("@UserID", SqlDbType.Int).Value = oUserInfo.UserID;
            objSqlCommand.Parameters.Add("@DateOfBirth", SqlDbType.VarChar).Value = oUserInfo.DateOfBirth;
            objSqlCommand.Parameters.Add("@MaritalStatus", SqlDbType.VarChar).Value = oUserInfo.MaritalStatus;
            objSqlCommand.Parameters.Add("@Height", SqlDbType.VarChar).Value = oUserInfo.Height;
            objSqlCommand.Parameters.Add("@Diet", SqlDbType.VarChar).Value = oUserInfo.Diet;
            objSqlCommand.Parameters.Add("@Drink", SqlDbType.VarChar).Value = oUserInfo.Drink;
            objSqlCommand.Parameters.Add("@Smoke", SqlDbType.VarChar).Value = oUserInfo.Smoke;
            objSqlCommand.Parameters.Add("@Disability", SqlDbType.VarChar).Value = oUserInfo.Disability;
            objSqlCommand.Parameters.Add("@Religion", SqlDbType.VarChar).Value = oUserInfo.Religion;
            objSqlCommand.Parameters.Add("@Community", SqlDbType.VarChar).Value = oUserInfo.Community;
            objSqlCommand.Parameters.Add("@MotherTongue", SqlDbType.VarChar).Value = oUserInfo.MotherTongue;
            objSqlCommand.Parameters.Add("@About", SqlDbType.VarChar).Value = oUserInfo.About;
            objSqlCommand.Parameters.Add("@txtImagePath", SqlDbType.Text).Value = oUserInfo.ImagePath;
            // Fill serves only to execute the procedure here. Any result set is thrown away, and a
            // failure inside the procedure surfaces as an exception from da.Fill.
            Fill(objSqlCommand);
        }

        public void UpdateMyPartnerPreference(UserInfo oUserInfo)
        {
            SqlCommand objSqlCommand = new SqlCommand("spUpdateMyPartnerPreference");
            objSqlCommand.Parameters.Add("@UserID", SqlDbType.Int).Value = oUserInfo.UserID;
            // PartnerAgeFrom and PartnerAgeTo are strings bound to Int parameters, so they must
            // hold digits such as "27". SqlClient converts them when the command runs, and text
            // that is not a number fails at that point. Country, state and city are read by
            // GetMyPartnerPreference but are not sent here.
            objSqlCommand.Parameters.Add("@PAgeFrom", SqlDbType.Int).Value = oUserInfo.PartnerAgeFrom;
            objSqlCommand.Parameters.Add("@PAgeTo", SqlDbType.Int).Value = oUserInfo.PartnerAgeTo;
            objSqlCommand.Parameters.Add("@Height", SqlDbType.VarChar).Value = oUserInfo.Height;
            objSqlCommand.Parameters.Add("@Religion", SqlDbType.VarChar).Value = oUserInfo.Religion;
            objSqlCommand.Parameters.Add("@Community", SqlDbType.VarChar).Value = oUserInfo.Community;
            objSqlCommand.Parameters.Add("@MotherTongue", SqlDbType.VarChar).Value = oUserInfo.MotherTongue;
            objSqlCommand.Parameters.Add("@MaritalStatus", SqlDbType.VarChar).Value = oUserInfo.MaritalStatus;
            objSqlCommand.Parameters.Add("@EducationLevel", SqlDbType.VarChar).Value = oUserInfo.EducationLevel;
            objSqlCommand.Parameters.Add("@EducationField", SqlDbType.VarChar).Value = oUserInfo.EducationField;
            Fill(objSqlCommand);
        }

        public DataSet GetProfilesPreviewList(int UserID)
        {
            SqlCommand objSqlCommand = new SqlCommand("spGetProfilesPreviewList");
            objSqlCommand.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;
            // Returns every table the procedure produces, with no mapping; callers index the
            // tables and columns themselves.
            return Fill(objSqlCommand);
        }

        public DataSet GetProfilesSearchResult(int UserID, string Religion, string MotherTongue, string MaritalStatus, string AgeFrom, string AgeTo)
        {
            SqlCommand objSqlCommand = new SqlCommand("spGetProfilesSearchResult");
            objSqlCommand.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;
            objSqlCommand.Parameters.Add("@Religion", SqlDbType.VarChar).Value = Religion;
            objSqlCommand.Parameters.Add("@MotherTongue", SqlDbType.VarChar).Value = MotherTongue;
            objSqlCommand.Parameters.Add("@MaritalStatus", SqlDbType.VarChar).Value = MaritalStatus;
            // AgeFrom and AgeTo arrive as text and are converted to int when the command runs, so
            // an empty or non-numeric value fails there rather than here.
            objSqlCommand.Parameters.Add("@AgeFrom", SqlDbType.Int).Value = AgeFrom;
            objSqlCommand.Parameters.Add("@AgeTo", SqlDbType.Int).Value = AgeTo;
            return Fill(objSqlCommand);
        }
    }
}
