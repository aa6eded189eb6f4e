/*
 * Runs the main window's check-for-new-version menu item twice against a local update server that
 * is reached through the default web proxy. Each dialog's text box text is collected before the
 * dialog is closed, and the stored ini date is checked afterwards.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ChessPositionTrainer.Utilities;
using Xunit;

namespace ChessPositionTrainer.Tests
{
	/// <summary>
	/// Help > Check for new version through the main window, against the stand-in of the program's web
	/// server, which the program's requests reach as their proxy.
	/// </summary>
	public class UpdateCheckTests
	{
		[Fact]
		public void TwoChecksInARowShowTheServersVersionAndStoreTheCheckDate()
		{
			UpdateServer.UpdateServer coServer = new UpdateServer.UpdateServer(0);
			coServer.Start();
			IWebProxy coProxy = WebRequest.DefaultWebProxy;
			// Every WebRequest that uses the default proxy now goes to the local server on the
			// port it reports.
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", coServer.Port);
			try
			{
				using (MainWindow coWindow = new MainWindow(string.Empty))
				{
					string strVersions = string.Empty;
					// Closing each dialog lets Click return, so both checks run in sequence.
					coWindow.OnDialog = delegate(Form frmDialog)
					{
						strVersions += MainWindow.Find(frmDialog, delegate(Control ctl) { return ctl is TextBox; }).Text;
						frmDialog.Close();
					};
					coWindow.Click("menuMainHelpCheckForNewVersion");
					// The stored check date must be no earlier than this moment.
					DateTime dtSecondCheck = DateTime.Now;
					coWindow.Click("menuMainHelpCheckForNewVersion");

					Assert.Equal(2, Regex.Matches(strVersions, @"Current version: 3\.4 \(2026-11-30\)").Count);
					Assert.Equal(2, coWindow.Messages.FindAll(delegate(string str) { return str.Contains("3.4"); }).Count);
					Assert.True(new IniManager(MainWindow.IniFile).GetIni().LastUpdateDateCheck >= dtSecondCheck);
				}
			}
			finally
			{
				// The original proxy is restored and the server stopped even when an assertion
				// fails.
				WebRequest.DefaultWebProxy = coProxy;
				coServer.Stop();
			}
		}
	}
}
