/*
 * Passes profile and partner-preference requests from pages through to DAL.User. Each method
 * creates a new DAL.User, forwards its arguments unchanged and returns that call's result, so no
 * state is kept between calls. The read methods return App_Info.UserInfo objects or DataSets, and
 * the two update methods return nothing.
 */
using System.Data;
using System.Data.SqlClient;

namespace PerfetMarriage_01March2018_
{
    public class Controller
    {
        public App_Info.UserInfo GetUserInfo(int UserID)
        {
            DAL.User oUserDal = new DAL.User();            
            return oUserDal.GetProfileData(UserID);
        }
        public App_Info.UserInfo GetMyPartnerPreference(int UserID)
        {
            DAL.User oUserDal = new DAL.User();
            return oUserDal.GetMyPartnerPreference(UserID);
        }

        public void UpdateMyProfile(App_Info.UserInfo oUserInfo)
        {
            DAL.User oUserDal = new DAL.User();            
            oUserDal.UpdateMyProfile(oUserInfo);
        }

        public void UpdateMyPartnerPreference(App_Info.UserInfo oUserInfo)
        {
            DAL.User oUserDal = new DAL.User();
            oUserDal.UpdateMyPartnerPreference(oUserInfo);
        }

        public DataSet GetProfilesPreviewList(int UserID)
        {
            DAL.User oUserDal = new DAL.User();
            return oUserDal.GetProfilesPreviewList(UserID);
        }

        /// <summary>
        /// The search filters, including both age bounds, are passed on as strings exactly as
        /// received; this layer does no parsing or checking.
        /// </summary>
        public DataSet GetProfilesSearchResult(int UserID,string Religion,string MotherTongue,string MaritalStatus,string AgeFrom,string AgeTo)
        {
            DAL.User oUserDal = new DAL.User();
            return oUserDal.GetProfilesSearchResult(UserID, Religion,  MotherTongue,  MaritalStatus,  AgeFrom,  AgeTo);
        }
    }
}
