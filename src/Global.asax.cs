/*
 * Defines the ASP.NET application class. Its constructor creates a component container, and its
 * begin-request, authenticate-request and error handlers have empty bodies, so they add no
 * behavior.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;

namespace vbPanelSnippet
{
	public class Global : System.Web.HttpApplication
	{
		private System.ComponentModel.Container components;

		public Global()
		{
			InitializeComponent();
		}

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		public void Application_BeginRequest(Object sender, EventArgs e)
		{
			
		}

		public void Application_AuthenticateRequest(Object sender, EventArgs e)
		{
			
		}

		public void Application_Error(Object sender, EventArgs e)
		{
			
		}
	}
}
