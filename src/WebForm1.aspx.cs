/*
 * Implements a logon form whose controls are held in private fields behind properties, with the OK
 * button's Click event driving the check. The constructor attaches Page_Init to the Init event,
 * and Page_Init calls InitializeComponent. On click, the name and password text are compared with
 * fixed strings. A match hides the logon panel and shows a welcome; any other input clears the
 * password and runs its validator again.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace vbPanelSnippet
{
	public class WebForm1 : System.Web.UI.Page
	{
		/// <summary>
		/// Each field is reached through the property named in its attribute, so assigning through
		/// the property lets a setter such as butOK's rewire event handlers.
		/// </summary>
		[AccessedThroughProperty("vldName")]
		private RequiredFieldValidator _vldName;
		[AccessedThroughProperty("txtPassword")]
		private TextBox _txtPassword;
		[AccessedThroughProperty("Label1")]
		private Label _Label1;
		[AccessedThroughProperty("vldPassword")]
		private RequiredFieldValidator _vldPassword;
		[AccessedThroughProperty("txtName")]
		private TextBox _txtName;
		[AccessedThroughProperty("butOK")]
		private Button _butOK;
		[AccessedThroughProperty("Label2")]
		private Label _Label2;
		[AccessedThroughProperty("pnlLogon")]
		private Panel _pnlLogon;
		[AccessedThroughProperty("lblWelcome")]
		private Label _lblWelcome;

		protected virtual Button butOK
		{
			get
			{
				return _butOK;
			}

			// Synchronized locks on the page instance, so the detach, assign and attach steps
			// below cannot interleave with another assignment on the same page.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Detaching from the previous button first stops butOK_Click from firing for a
				// button no longer held. Reassigning the same button leaves exactly one
				// subscription.
				if(_butOK != null)
				{
					_butOK.Click -= butOK_Click;
				}

				_butOK = value;
				if(_butOK != null)
				{
					_butOK.Click += butOK_Click;
				}
			}
		}


		protected virtual RequiredFieldValidator vldPassword
		{
			get
			{
				return _vldPassword;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if(_vldPassword != null)
				{
				}

				_vldPassword = value;
				if(_vldPassword != null)
				{
				}
			}
		}


		protected virtual TextBox txtPassword
		{
			get
			{
				return _txtPassword;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if(_txtPassword != null)
				{
				}

				_txtPassword = value;
				if(_txtPassword != null)
				{
				}
			}
		}


		protected virtual Label Label1
		{
			get
			{
				return _Label1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if(_Label1 != null)
				{
				}

				_Label1 = value;
				if(_Label1 != null)
				{
				}
			}
		}


		protected virtual RequiredFieldValidator vldName
		{
			get
			{
				return _vldName;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if(_vldName != null)
				{
				}

				_vldName = value;
				if(_vldName != null)
				{
				}
			}
		}


		protected virtual TextBox txtName
		{
			get
			{
				return _txtName;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if(_txtName != null)
				{
				}

				_txtName = value;
				if(_txtName != null)
				{
				}
			}
		}


		protected virtual Label Label2
		{
			get
			{
				return _Label2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if(_Label2 != null)
				{
				}

				_Label2 = value;
				if(_Label2 != null)
				{
				}
			}
		}

		protected virtual Label lblWelcome
		{
			get 
			{
				return _lblWelcome;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if(_lblWelcome != null)
				{
				}

				_lblWelcome = value;
				if(_lblWelcome != null)
				{
				}
			}
		}


		protected virtual Panel pnlLogon
		{
			get
			{
				return _pnlLogon;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if(_pnlLogon != null)
				{
				}

				_pnlLogon = value;
				if(_pnlLogon != null)
				{
				}
			}
		}

		public WebForm1()
		{
			// Subscribing in the constructor makes Page_Init run in the Init phase of every page
			// instance created for a request.
			Init += Page_Init;
		}

		//Required by the Web Form Designer
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
		}
		
		private void Page_Init(object sender, System.EventArgs e)
		{
			//
			//CODEGEN: This call is required by the ASP+ Web Form Designer.
			//
			InitializeComponent();
		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
			// CompareString with false does a binary, case-sensitive comparison and returns 0 when
			// equal, so a name typed as "guest" fails. The non-short-circuit & evaluates both
			// comparisons, and both must be equal.
			if((Operators.CompareString(txtName.Text, "Guest", false) == 0) & (Operators.CompareString(txtPassword.Text, "Moondog", false) == 0))
			{
				// A hidden panel's child controls are not rendered, so the logon fields disappear.
				// For the name Guest, the label reads "Welcome Guest".
				pnlLogon.Visible = false;
				lblWelcome.Text = "Welcome " + txtName.Text;
			}
			else
			{
				// On any mismatch the typed password is discarded before the password validator
				// runs, so the validation runs after the box has been emptied.
				txtPassword.Text = "";
				vldPassword.Validate();
			}
		}
	}
}
