/*
 * Shows the signed-in user a paged list of profiles and lets them search it. First load binds the
 * preview list from GetProfilesPreviewList and the age lists. Search validates the filters,
 * records in ViewState that a search is active, resets to page one and binds
 * GetProfilesSearchResult. Paging rebinds whichever source that flag selects, so moving between
 * pages keeps showing search results once a search has run.
 */
using PerfetMarriage_01March2018_.App_Info;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace PerfetMarriage_01March2018_
{
    public partial class Home : System.Web.UI.Page
    {
        private int UserID;
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing session value converts to 0 before the check; Response.Redirect then ends
            // the request, so 0 is never used for a query.
            UserID = Convert.ToInt32(Session["UserID"]);
            if (Session["UserID"]==null)
            {
                Response.Redirect("Index");
            }
            // Binding only on the first load keeps the user's drop-down choices; later binds
            // happen in the paging and search handlers.
            if (!IsPostBack)
            {
                LoadProfiles();               
                // Gives 20 to 69, 50 entries, in both lists, since the upper bound is exclusive.
                LoadAddingAge(20,70);
            }
        }
        private void LoadProfiles()
        {
            
                Controller con = new Controller();
                try
                {
                    lvProfiles.DataSource = null;
                    // The ListView is bound by hand, so every page change calls this again to
                    // rebind the preview list.
                    lvProfiles.DataSource = con.GetProfilesPreviewList(UserID);
                    lvProfiles.DataBind();
                }
                catch (Exception)
                {

                    throw;
                }
        }
        /// <summary>
        /// This Functions load the data in Drop downlists for AgeFrom and AgeTo for User PP
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        public void LoadAddingAge(int from, int to)
        {
            //Code for creating the ages in ascending order in the list
            List<string> ages = new List<string>();
            for (int i = from; i < to; i++)
            {
                ages.Add(i.ToString());
            }
            dpdAgeFrom.DataSource = ages;
            dpdAgeFrom.DataBind();
            dpdAgeTo.DataSource = ages;
            dpdAgeTo.DataBind();
        }
        private void LoadSearchResult()
        {
            Controller con = new Controller();
            // Filters are read as display text, not values, and passed after the user id in
            // Religion, MotherTongue, MaritalStatus, AgeFrom, AgeTo order.
            string AgeFrom = dpdAgeFrom.SelectedItem.Text;
            string AgeTo = dpdAgeTo.SelectedItem.Text;
            string MaritalStatus = dpdMaritalStatus.SelectedItem.Text;
            string Religion = dpdReligion.SelectedItem.Text;
            string MotherTongue = dpdMotherTongue.SelectedItem.Text;
            try
            {
                lvProfiles.DataSource = null;
                lvProfiles.DataSource = con.GetProfilesSearchResult(UserID, Religion,MotherTongue, MaritalStatus, AgeFrom, AgeTo);
                lvProfiles.DataBind();
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Paging reloads the search result once a search has run, and the preview list before.
        /// </summary>
        protected void lvProfiles_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            // The pager sits inside the ListView, so it is found by ID. Its new start row must be
            // set before rebinding so that the bind shows the requested page. A missing pager
            // gives null, and SetPageProperties then throws.
            DataPager pager = lvProfiles.FindControl("lvProfilesDataPager") as DataPager;
            pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            if (ViewState["Search"] != null)
            {
                this.LoadSearchResult();
            }
            else
            {
                this.LoadProfiles();
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            if (IsValidInput() == true)
            {
                // The flag survives later postbacks in view state and is not cleared anywhere on
                // this page, so paging stays on search results until the page is loaded afresh.
                ViewState["Search"] = true;
                DataPager pager = lvProfiles.FindControl("lvProfilesDataPager") as DataPager;
                // Page one with the pager's current page size, so a new search never opens on a
                // page left over from earlier paging.
                pager.SetPageProperties(0, pager.MaximumRows, false);
                LoadSearchResult();
            }
        }
        /// <summary>
        /// Rejects the placeholder choice in each filter: the first item of dpdAgeTo, and a value
        /// of "0" in marital status, religion and mother tongue. Every filter is checked and
        /// marked, and the last failing one keeps the focus. dpdAgeFrom is not checked.
        /// </summary>
        protected bool IsValidInput()
        {
            System.Drawing.Color greydefault = System.Drawing.Color.FromName("#ccc");
            System.Drawing.Color redErroractive = System.Drawing.Color.FromName("#f30f0f");
            bool isValid = true;
            // Form validation...
            if (dpdAgeTo.SelectedIndex == 0)
            {
                dpdAgeTo.BorderColor = redErroractive;
                errAgeToRequired.Visible = true;
                isValid = false;
                dpdAgeTo.Focus();
            }
            else if(dpdAgeTo.SelectedIndex!=0)
            {
                dpdAgeTo.BorderColor = greydefault;
                errAgeToRequired.Visible = false;
            }

            if (dpdMaritalStatus.SelectedItem.Value == "0")
            {
                dpdMaritalStatus.BorderColor = redErroractive;
                errMaritalStatusRequired.Visible = true;
                isValid = false;
                dpdMaritalStatus.Focus();
            }
            else if (dpdMaritalStatus.SelectedItem.Value != "0")
            {
                dpdMaritalStatus.BorderColor = greydefault;
                errMaritalStatusRequired.Visible = false;
            }
            if (dpdReligion.SelectedItem.Value == "0")
            {
                dpdReligion.BorderColor = redErroractive;
                errReligionRequired.Visible = true;
                isValid = false;
                dpdReligion.Focus();
            }
            else if (dpdReligion.SelectedItem.Value != "0")
            {
                dpdReligion.BorderColor = greydefault;
                errReligionRequired.Visible = false;
            }
            if (dpdMotherTongue.SelectedItem.Value == "0")
            {
                dpdMotherTongue.BorderColor = redErroractive;
                errMotherTongueRequired.Visible = true;
                isValid = false;
                dpdMotherTongue.Focus();
            }
            else if (dpdMotherTongue.SelectedItem.Value != "0")
            {
                dpdMotherTongue.BorderColor = greydefault;
                errMotherTongueRequired.Visible = false;
            }
            return isValid;
        }
    }
}
