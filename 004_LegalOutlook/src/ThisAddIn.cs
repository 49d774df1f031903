using System;
using System.Windows.Forms;

using System.Security.Cryptography;

using Outlook = Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;
using Office = Microsoft.Office.Core;

using LegalDebug;

namespace LegalOutlook
{
	public partial class ThisAddIn
	{
		#region Private oData members

		private Outlook.MailItem oMail;
		private Outlook.Explorer currExplorer;
		private Outlook.Selection selection;

		private bool bDisplayedDialogBox;
		private bool bDeleteMessageToo;
		private DialogResult dialogResult;

		private Word.Application wdApp;                //microsoft word app
		private Word.Document wdDoc;                   //microsoft word doc

		#endregion

		/// <summary>
		/// Runs when the email client loads the add-in, after InternalStartup has attached it to
		/// the Startup event.
		/// </summary>
		private void ThisAddIn_Startup(object sender, System.EventArgs e)
		{
		}

		//----------------------------------------------------------------------

		private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
		{
		}

		//----------------------------------------------------------------------

		#region VSTO generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InternalStartup()
		{
			// Each += attaches one handler; attaching the same handler twice would run it twice
			// per start or stop.
			this.Startup += new System.EventHandler(this.ThisAddIn_Startup);
			this.Shutdown += new System.EventHandler(this.ThisAddIn_Shutdown);
		}

		#endregion
	}
}
