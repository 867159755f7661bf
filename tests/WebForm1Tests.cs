/*
 * Integration tests that start the site as a separate process, wait until the page answers, and
 * then drive it over HTTP as a browser would. Because the test class uses IClassFixture, xUnit
 * creates one Site for all of its tests, so the server starts once and is killed when the fixture
 * is disposed. SignIn fetches the page first so it can copy the page's hidden state into a form
 * post. Each test then checks the returned HTML for the sign-in panel, the welcome label or a
 * validator message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace vbPanelSnippet.Tests
{
	/// <summary>
	/// Starts the site with the README's start command and stops it when the tests are done.
	/// </summary>
	public sealed class Site : IDisposable
	{
		public const string Page = "http://127.0.0.1:8080/WebForm1.aspx";
		public readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
		private readonly Process _server;

		public Site()
		{
			var root = AppContext.BaseDirectory;
			// Walks up from the test output folder, one parent at a time, until it reaches the
			// folder that holds start.sh.
			while(!File.Exists(Path.Combine(root, "start.sh")))
			{
				root = Path.GetDirectoryName(root);
			}

			_server = Process.Start(new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = root });
			// The first request compiles the page, so the site may take a while to answer.
			for(var tries = 0; tries < 120; tries++)
			{
				try
				{
					// Calling .Result wraps connection failures in an AggregateException, which is
					// caught so the loop keeps trying. A non-success status also retries, up to
					// 120 tries about a second apart.
					if(Client.GetAsync(Page).Result.IsSuccessStatusCode)
					{
						return;
					}
				}
				catch(AggregateException)
				{
				}

				Thread.Sleep(1000);
			}

			// Kill(true) ends the whole process tree, so processes started by start.sh are stopped
			// too.
			_server.Kill(true);
			throw new TimeoutException("The site did not answer at " + Page);
		}

		public void Dispose()
		{
			_server.Kill(true);
		}
	}

	public class WebForm1Tests : IClassFixture<Site>
	{
		private readonly Site _site;

		public WebForm1Tests(Site site)
		{
			_site = site;
		}

		private string Get()
		{
			return _site.Client.GetStringAsync(Site.Page).Result;
		}

		/// <summary>
		/// Posts the page back as a browser does when OK is clicked.
		/// </summary>
		private string SignIn(string name, string password)
		{
			var page = Get();
			var form = new Dictionary<string, string> { ["txtName"] = name, ["txtPassword"] = password, ["butOK"] = "OK" };
			foreach(var field in new[] { "__VIEWSTATE", "__EVENTVALIDATION" })
			{
				// Copies the hidden state and event-validation values from the freshly fetched
				// page, so the post carries them as a browser's would. If a field is not found,
				// its value is posted empty.
				form[field] = Regex.Match(page, "id=\"" + field + "\" value=\"([^\"]*)\"").Groups[1].Value;
			}

			var response = _site.Client.PostAsync(Site.Page, new FormUrlEncodedContent(form)).Result;
			Assert.True(response.IsSuccessStatusCode);
			return response.Content.ReadAsStringAsync().Result;
		}

		[Fact]
		public void OpeningThePageShowsTheSignInPanel()
		{
			var page = Get();
			Assert.Contains("id=\"pnlLogon\"", page);
			Assert.Contains("name=\"txtName\"", page);
			Assert.Contains("type=\"password\" name=\"txtPassword\"", page);
			Assert.Contains("name=\"butOK\" value=\"OK\"", page);
			Assert.Contains("<span id=\"lblWelcome\"></span>", page);
		}

		[Fact]
		public void GuestWithMoondogIsWelcomed()
		{
			var page = SignIn("Guest", "Moondog");
			Assert.DoesNotContain("pnlLogon", page);
			Assert.Contains("<span id=\"lblWelcome\">Welcome Guest</span>", page);
		}

		[Fact]
		public void WrongCredentialsKeepThePanelAndShowThePasswordMessage()
		{
			// The name differs from the accepted one only in case, so this test expects the name
			// check to be case-sensitive.
			var page = SignIn("guest", "Moondog");
			Assert.Contains("id=\"pnlLogon\"", page);
			Assert.Contains("<span id=\"lblWelcome\"></span>", page);
			Assert.Matches("<span id=\"vldPassword\"[^>]*>Wrong name or password.</span>", page);
		}

		[Fact]
		public void AnEmptyNameShowsTheNameMessage()
		{
			// An empty name should trigger the name validator's message.
			Assert.Matches("<span id=\"vldName\"[^>]*>Please enter your name.</span>", SignIn("", "Moondog"));
		}
	}
}
