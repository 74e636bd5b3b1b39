/*
 * Hooks the ASP.NET application's lifecycle events, of which only the begin-request handler does
 * work. It adds CORS headers to every response and answers OPTIONS preflight requests without
 * running any further handler.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

namespace IdeaMachineAPI {
    public class Global : System.Web.HttpApplication {

        protected void Application_Start(Object sender, EventArgs e) {
            // Fires when the application is started
        }

        protected void Session_Start(Object sender, EventArgs e) {
            // Fires when the session is started
        }

        protected void Application_BeginRequest(Object sender, EventArgs e) {

            EnableCrossDomainCall();
        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e) {

        }

        protected void Application_Error(Object sender, EventArgs e) {
            // Fires when an error occurs

        }

        protected void Session_End(Object sender, EventArgs e) {
            // Fires when the session ends

        }

        protected void Application_End(Object sender, EventArgs e) {
            //  Fires when the application ends

        }

        private void EnableCrossDomainCall() {
            // Sent on every response, so pages from any origin may read the results.
            HttpContext.Current.Response.AddHeader("Access-Control-Allow-Origin", "*");
            if(HttpContext.Current.Request.HttpMethod == "OPTIONS") {
                HttpContext.Current.Response.AddHeader("Access-Control-Allow-Methods", "GET, POST, OPTIONS");
                HttpContext.Current.Response.AddHeader("Access-Control-Allow-Headers", "Content-Type, Accept");
                // How long, in seconds, a browser may reuse this preflight answer.
                HttpContext.Current.Response.AddHeader("Access-Control-Max-Age", "1728000");
                // Ending here sends the preflight reply with only these headers; the OPTIONS
                // request never reaches the service code.
                HttpContext.Current.Response.End();
            }
        }
    }
}
