/*
 * Registers extensionless URLs for the site's pages when the application starts; the
 * Response.Redirect calls in the pages use these URLs, such as Index, MyProfile and PaymentPlan.
 * The other application and session handlers have empty bodies.
 */
using System;
using System.Web;
using System.Web.Routing;
using System.Web.Security;
using System.Web.SessionState;

namespace PerfetMarriage_01March2018_
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            RegisterRoute(RouteTable.Routes);
        }

        /// <summary>
        /// Each call maps a route name and a URL to a page. Redirects use the URL, not the name, so
        /// the route named Payment serves PaymentPlan and EditPartnerPref serves
        /// EditPartnerPerference.
        /// </summary>
        private static void RegisterRoute(RouteCollection Routes)
        {
            Routes.MapPageRoute("Home", "Home", "~/Home.aspx");
            Routes.MapPageRoute("MyProfile","MyProfile","~/MyProfile.aspx");
            Routes.MapPageRoute("Profile","Profile", "~/Profile.aspx");
            Routes.MapPageRoute("Payment","PaymentPlan", "~/PaymentPlan.aspx");
            Routes.MapPageRoute("Index", "Index", "~/index.aspx");
            Routes.MapPageRoute("EditProfile", "EditProfile", "~/EditProfile.aspx");
            Routes.MapPageRoute("EditPartnerPref", "EditPartnerPerference", "~/EditPartnerPref.aspx");
            Routes.MapPageRoute("Inbox", "Inbox", "~/Inbox.aspx");
            Routes.MapPageRoute("SignUp", "SignUp", "~/SignUp.aspx");
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
