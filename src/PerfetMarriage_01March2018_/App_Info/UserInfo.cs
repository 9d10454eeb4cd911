/*
 * Holds one user's profile as a plain object: a get/set property over each protected field, and no
 * other logic. Every value except UserID is a string, including ids, date of birth, age and
 * height, so callers do any parsing or formatting. The constructor sets UserID to 0 and every
 * string to empty, so a new instance returns no nulls until a caller assigns one.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using System.Web.Configuration;
namespace PerfetMarriage_01March2018_.App_Info
{
    public class UserInfo
    {
        /// <summary>
        /// The backing fields are protected, so a derived class can read or change them directly
        /// without going through the property setters.
        /// </summary>
        protected int _intUserID;
        protected string _strEmail;
        protected string _strPassword;
        protected string _strProfileCreatedFor;
        protected string _strGender;
        protected string _strContact;
        protected string _strImagePath;
        protected string _strFirstName;
        protected string _strLastName;
        protected string _strDateOfBirth;
        protected string _strCommunity;
        protected string _strReligion;
        protected string _strMotherTongue;
        protected string _strCountryID;
        protected string _strStateID;
        protected string _strCityID;
        protected string _strMaritalStatus;
        protected string _strEducationLevel;
        protected string _strEducationField;
        protected string _strWorkWith;
        protected string _strDesignation;
        protected string _strAnnualIncome;
        protected string _strDiet;
        protected string _strHeight;
        protected string _strSmoke;
        protected string _strDrink;
        protected string _strDisability;
        protected string _strAbout;
        protected string _strAge;
        protected string _strAgeFrom;
        protected string _strAgeTo;
        /// <summary>
        /// UserID is the only numeric member; a new instance holds 0 here.
        /// </summary>
        public int UserID
        {
            get { return _intUserID; }
            set { _intUserID = value; }
        }
        public string Email
        {
            get { return _strEmail; }
            set { _strEmail = value; }
        }
        /// <summary>
        /// This setter and all the others store the value exactly as given, with no checks or
        /// trimming. A null passed in is kept as null and replaces the empty default.
        /// </summary>
        public string Password
        {
            get { return _strPassword; }
            set { _strPassword = value; }
        }

        /// <summary>
        /// The property and field names differ: ProfileFor reads and writes _strProfileCreatedFor.
        /// </summary>
        public string ProfileFor
        {
            get { return _strProfileCreatedFor; }
            set { _strProfileCreatedFor = value; }
        }
        public string Gender
        {
            get { return _strGender; }
            set { _strGender = value; }
        }
        public string Contact
        {
            get { return _strContact; }
            set { _strContact = value; }
        }
        public string ImagePath
        {
            get { return _strImagePath; }
            set { _strImagePath = value; }
        }
        public string FirstName
        {
            get { return _strFirstName; }
            set { _strFirstName = value; }
        }
        public string LastName
        {
            get { return _strLastName; }
            set { _strLastName = value; }
        }
        /// <summary>
        /// Date of birth is kept as text in whatever format the caller supplies; nothing here
        /// parses or validates it.
        /// </summary>
        public string DateOfBirth
        {
            get { return _strDateOfBirth; }
            set { _strDateOfBirth = value; }
        }
        public string Community
        {
            get { return _strCommunity; }
            set { _strCommunity = value; }
        }
        public string Religion
        {
            get { return _strReligion; }
            set { _strReligion = value; }
        }
        public string MotherTongue
        {
            get { return _strMotherTongue; }
            set { _strMotherTongue = value; }
        }
        /// <summary>
        /// CountryID, StateID and CityID hold their ids as strings, so any conversion to numbers,
        /// and handling of text that is not numeric, falls to the caller.
        /// </summary>
        public string CountryID
        {
            get { return _strCountryID; }
            set { _strCountryID = value; }
        }
        public string StateID
        {
            get { return _strStateID; }
            set { _strStateID = value; }
        }
        public string CityID
        {
            get { return _strCityID; }
            set { _strCityID = value; }
        }
        public string MaritalStatus
        {
            get { return _strMaritalStatus; }
            set { _strMaritalStatus = value; }
        }
        public string EducationLevel
        {
            get { return _strEducationLevel; }
            set { _strEducationLevel = value; }
        }
        public string EducationField
        {
            get { return _strEducationField; }
            set { _strEducationField = value; }
        }
        /// <summary>
        /// WorkingWith is backed by _strWorkWith; the names differ.
        /// </summary>
        public string WorkingWith
        {
            get { return _strWorkWith; }
            set { _strWorkWith = value; }
        }
        public string Designation
        {
            get { return _strDesignation; }
            set { _strDesignation = value; }
        }
        public string AnnualIncome
        {
            get { return _strAnnualIncome; }
            set { _strAnnualIncome = value; }
        }
        public string Diet
        {
            get { return _strDiet; }
            set { _strDiet = value; }
        }
        /// <summary>
        /// Height, like Age and AnnualIncome, is free text; no unit or range is enforced.
        /// </summary>
        public string Height
        {
            get { return _strHeight; }
            set { _strHeight = value; }
        }
        public string Smoke
        {
            get { return _strSmoke; }
            set { _strSmoke = value; }
        }
        public string Drink
        {
            get { return _strDrink; }
            set { _strDrink = value; }
        }
        public string Disability
        {
            get { return _strDisability; }
            set { _strDisability = value; }
        }
        public string About
        {
            get { return _strAbout; }
            set { _strAbout = value; }
        }
        /// <summary>
        /// Age and the two partner age bounds are separate strings. Nothing here checks that
        /// PartnerAgeFrom is at most PartnerAgeTo, or that any of them is numeric.
        /// </summary>
        public string Age
        {
            get { return _strAge; }
            set { _strAge = value; }
        }
        /// <summary>
        /// PartnerAgeFrom and PartnerAgeTo map to _strAgeFrom and _strAgeTo, so a search for the
        /// property names will not find the fields.
        /// </summary>
        public string PartnerAgeFrom
        {
            get { return _strAgeFrom; }
            set { _strAgeFrom = value; }
        }
        public string PartnerAgeTo
        {
            get { return _strAgeTo; }
            set { _strAgeTo = value; }
        }

        /// <summary>
        /// Starting every string at empty lets callers test Length or concatenate any property of a
        /// fresh instance without a null check. UserID starts at 0, the default for an int.
        /// </summary>
        public UserInfo()
        {
            _intUserID = 0;
            _strEmail = string.Empty;
            _strPassword = string.Empty;
            _strProfileCreatedFor = string.Empty;
            _strGender = string.Empty;
            _strContact = string.Empty;
            _strImagePath = string.Empty;
            _strFirstName = string.Empty;
            _strLastName = string.Empty;
            _strDateOfBirth = string.Empty;
            _strCommunity = string.Empty;
            _strReligion = string.Empty;
            _strMotherTongue = string.Empty;
            _strCountryID = string.Empty;
            _strStateID = string.Empty;
            _strCityID = string.Empty;
            _strMaritalStatus = string.Empty;
            _strEducationLevel = string.Empty;
            _strEducationField = string.Empty;
            _strWorkWith = string.Empty;
            _strDesignation = string.Empty;
            _strAnnualIncome = string.Empty;
            _strDiet = string.Empty;
            _strHeight = string.Empty;
            _strSmoke = string.Empty;
            _strDrink = string.Empty;
            _strDisability = string.Empty;
            _strAbout = string.Empty;
            _strAge = string.Empty;
            _strAgeFrom = string.Empty;
            _strAgeTo = string.Empty;
        }
    }
}
