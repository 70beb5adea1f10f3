/*
 * Shows a window that follows an outside install by polling flag files whose folders are read from
 * config\config.ini. A chain of System.Threading timers does the polling. The first timer waits
 * for the progress file to appear within a time limit. Once it does, one timer reads the
 * percentage and another waits for the exit-code file. The exit code picks one of several end
 * screens, and every screen change is marshalled to the UI thread through Invoke. The timers and
 * the isExitCodeExist flag are static fields shared across these callbacks, and the buttons end
 * the process, some after starting shutdown.exe.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Threading;



using System.Resources;

using System.Drawing;



namespace ProgressUI
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Ored into the window class style in CreateParams; this is the Win32 class style that
		/// disables the title-bar close button, so the user can leave only through the form's own
		/// buttons.
		/// </summary>
		private const int CP_NOCLOSE_BUTTON = 0x200;
		public Form1()
		{
			//hide max button
			MaximizeBox = false;


			// The control fields are null until InitializeComponent runs, so every label and
			// button assignment below must stay after this call.
			InitializeComponent();

			//load window title configs
			this.Text = ReadConfig("WindowName");

			//Get UI initial start time of downloading
			installProgressStartTime = DateTime.Now;

			//updating messages setup
			labelMessage.Text = locRM.GetString("updateProgress");
			// The "{0}" placeholder in the updateMinutes text is replaced with the
			// Total_ExitCode_MAX config value. The elapsed part shows 0 here because
			// installProgressStartTime was set on the previous line.
			labelDetail.Text = locRM.GetString("updateMinutes").Replace("{0}", ReadConfig("Total_ExitCode_MAX")) + "\n" + locRM.GetString("starttime") + " " + installProgressStartTime.ToShortTimeString() + "\n" + locRM.GetString("elapsedtime") + " " + (DateTime.Now - installProgressStartTime).Minutes + " min";
			labelPercentage.Text = "0%";
			labelNotice.Text = locRM.GetString("notice");

			// textBox1 stays hidden on every screen except the status 6 screen in
			// SetUIStatusMessage.
			textBox1.Visible = false;
			progressBar1.Value = 0;

			//buttons messages
			butCancel.Text = locRM.GetString("cancel");
			// Restart, Shutdown and Close share one label text; in SetUIStatusMessage, at most one
			// of these three is made visible on any screen.
			butRestart.Text = locRM.GetString("ok");
			butShutdown.Text = locRM.GetString("ok");
			butClose.Text = locRM.GetString("ok");

			//Hide Buttons
			butCancel.Visible = false;
			// All three buttons sit at the same position (443,192) on the form, so showing more
			// than one of them would stack them on top of each other.
			butRestart.Visible = false;
			butShutdown.Visible = false;
			butClose.Visible = false;

		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Read by WinForms when the window handle is created; the base parameters are kept and
		/// only the class style is extended.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams param = base.CreateParams;
				param.ClassStyle = param.ClassStyle | CP_NOCLOSE_BUTTON;
				return param;
			}
		}
		/// <summary>
		/// The timer chain starts only after Console.ReadLine returns a line from standard input;
		/// until then this handler has not returned.
		/// </summary>
		private void Form1_Shown(object sender, EventArgs e)
		{
			Console.WriteLine("installProgressStartTime is  {0:HH:mm:ss.fff}", installProgressStartTime);

			Console.ReadLine();

			SetCheckInstallProgressTimer();

		}

		private void butCancel_Click(object sender, EventArgs e)
		{
			// Environment.Exit ends the whole process at once with code 0, which also stops any
			// timer callbacks.
			Environment.Exit(0);
		}

		private void butRestart_Click(object sender, EventArgs e)
		{
			//restart the pc
			Process.Start("shutdown.exe", "-r -t 0");
			// The process does not wait for shutdown.exe; "-r -t 0" asks for a restart with no
			// delay.
			Environment.Exit(0);
		}

		private void butShutdown_Click(object sender, EventArgs e)
		{
			//shutdown the pc
			Process.Start("shutdown.exe", "-s -t 0");
			// "-s -t 0" asks for a power-off with no delay, and the process exits with code 0
			// right after starting it.
			Environment.Exit(0);
		}

		/// <summary>
		/// The only action of the Close button is to end the process with code 0.
		/// </summary>
		private void butClose_Click(object sender, EventArgs e)
		{
			//close and exit the program
			Environment.Exit(0);
		}

		private void SetCheckInstallProgressTimer()
		{
			// The config value is in seconds and is converted to milliseconds, so 5 gives 5000 ms.
			// The timer is stored before it starts, since its first callback may dispose it. A due
			// time of 0 fires the first check at once on a thread-pool thread. A missing key
			// returns "ERROR" and Convert.ToInt32 throws FormatException.
			CheckInstallProgressTimer = new System.Threading.Timer(new TimerCallback(CheckInstallProgress));
			CheckInstallProgressTimer.Change(0, Convert.ToInt32(ReadConfig("CheckInstallProgressInterval")) * 1000);
		}

		/// <summary>
		/// Runs on a thread-pool thread on each tick. Elapsed time is measured from
		/// installProgressStartTime, set in the constructor, not from the first tick. For example,
		/// with Total_InstallProgress_MAX at 10, a tick at 10.5 minutes with no file present goes
		/// to the failure branch.
		/// </summary>
		private void CheckInstallProgress(object o)
		{
			installProgressEndTime = DateTime.Now;

			double fInstallProgressTotalTime = (installProgressEndTime - installProgressStartTime).TotalMinutes;
			Console.WriteLine("installProgressEndTime is {0:HH:mm:ss.fff} ", installProgressEndTime);

			// The config value is a folder prefix joined directly to the file name, so it must end
			// in a separator. For example, "C:\Temp\" gives "C:\Temp\SoftpaqInstallProgress.FLG".
			string sFilePath = ReadConfig("SoftpaqInstallProgress.FLG") + "SoftpaqInstallProgress.FLG";

			// A missing key makes ReadConfig return "ERROR". The timer is not disposed in that
			// branch, so the message box comes up again on later ticks.
			if (ReadConfig("SoftpaqInstallProgress.FLG") != "ERROR")
			{
				// Check file if existed within the configured time
				if (fInstallProgressTotalTime <= Convert.ToInt32(ReadConfig("Total_InstallProgress_MAX")))
				{
					if (File.Exists(sFilePath))
					{
						isExist = true;
						// Disposing the timer stops further ticks, and the two timers started next
						// run side by side on thread-pool threads.
						CheckInstallProgressTimer.Dispose();
						Console.WriteLine("SoftpaqInstallProgress.FLG file's status is {0}, start to read it", isExist);
						SetReadInstallProgressFileTimer();


						#region SetupTimer (exit code, timers)
						// The exit-code time limit is counted from the moment the progress file is
						// found, not from the form's start.
						exitCodeStartTime = DateTime.Now;
						Console.WriteLine("Check Exit Code is starting at {0:HH:mm:ss.fff}", exitCodeStartTime);

						SetCheckExitCodeTimer();
						#endregion
					}
					else
					{
						isExist = false;
						Console.WriteLine("SoftpaqInstallProgress.FLG file's status is {0}, so it will be checked continuelly", isExist);
					}
				}
				else
				{
					// On timeout, status 1 shows the failure screen with Cancel and Restart.
					CheckInstallProgressTimer.Dispose();
					Console.WriteLine("it takes more than {0} min to check SoftpaqInstallProgress.FLG file, so update unsuccessful", ReadConfig("Total_InstallProgress_MAX"));
					SetUIStatusMessage(1);
				}
			}
			else
			{
				MessageBox.Show("please config the right path");
			}
		}

		//timer what read updating progress
		private void SetReadInstallProgressFileTimer()
		{
			ReadInstallProgressFileTimer = new System.Threading.Timer(new TimerCallback(ReadInstallProgressFile));
			// The interval is given in seconds and multiplied by 1000, and the due time of 0 makes
			// the first read happen at once.
			ReadInstallProgressFileTimer.Change(0, Convert.ToInt32(ReadConfig("ReadInstallProgressInterval")) * 1000);
		}

		/// <summary>
		/// Called on a thread-pool thread. The progress file must hold a plain integer; a file that
		/// can't be read yet, or holds empty or non-numeric text, is left for the next tick.
		/// </summary>
		private void ReadInstallProgressFile(object o)
		{
			// Once CheckExitCode sets isExitCodeExist, the next tick takes the else branch, which
			// disposes both timers and reads the exit code file again.
			if (!isExitCodeExist)
			{
				Console.WriteLine("Read Installing Progress File at {0:HH:mm:ss.fff}", DateTime.Now);
				// Read file
				string sFilePath = ReadConfig("SoftpaqInstallProgress.FLG") + "SoftpaqInstallProgress.FLG";
				// A failed read returns without touching the UI, so the file is tried again on the
				// next tick.
				if (!TryReadFlagFile(sFilePath, out int iInstallProgress))
				{
					return;
				}
				Console.WriteLine("Softpaq install progress is {0}%", iInstallProgress);

				// At 100 only this reader stops; the final screen waits for the exit code found by
				// CheckExitCode.
				if (iInstallProgress != 100)
				{
					SetInstallProgressMessage(iInstallProgress);
				}
				else
				{
					ReadInstallProgressFileTimer.Dispose();
				}

			}
			else
			{
				CheckExitCodeTimer.Dispose();
				ReadInstallProgressFileTimer.Dispose();
				Console.WriteLine("The Softpaq_Exit_Code.FLG file exist's status is {0}, Start to read Softpaq_Exit_Code.FLG file, the time is {1:HH:mm:ss.fff}", isExitCodeExist, DateTime.Now);
				string sFilePath = ReadConfig("Softpaq_Exit_Code.FLG") + "Softpaq_Exit_Code.FLG";

				// This branch reads the file directly, not through TryReadFlagFile, so a read or
				// parse failure is not caught here.
				string readText = File.ReadAllText(sFilePath);
				int iSoftpaqExitCode = Convert.ToInt32(readText);
				Console.WriteLine("Softpaq Exit Codes is {0}", iSoftpaqExitCode);

				SetUIStatusMessage(iSoftpaqExitCode);
			}
		}

		//timer what check exit code has found
		private void SetCheckExitCodeTimer()
		{
			CheckExitCodeTimer = new System.Threading.Timer(new TimerCallback(CheckExitCode));
			// The interval is in seconds, like the other timers, and the first check runs
			// immediately.
			CheckExitCodeTimer.Change(0, Convert.ToInt32(ReadConfig("CheckExitCodeInterval")) * 1000);
		}

		/// <summary>
		/// Runs on a thread-pool thread. For example, with Total_ExitCode_MAX at 60 and no exit
		/// file at 61 minutes, both remaining timers are disposed and status 1 is shown.
		/// </summary>
		private void CheckExitCode(object o)
		{
			exitCodeEndTime = DateTime.Now;

			double fExitCodeTotalTime = (exitCodeEndTime - exitCodeStartTime).TotalMinutes;
			Console.WriteLine("exitCodeEndTime is {0}", exitCodeEndTime);

			// Check Softpaq_Exit_Code.FLG file if existed
			string sFilePath = ReadConfig("Softpaq_Exit_Code.FLG") + "Softpaq_Exit_Code.FLG";
			if (ReadConfig("Softpaq_Exit_Code.FLG") != "ERROR")
			{
				// Check file if existed within the configured time
				if (fExitCodeTotalTime <= Convert.ToInt32(ReadConfig("Total_ExitCode_MAX")))
				{
					if (File.Exists(sFilePath))
					{
						// If the file exists but is still being written or is empty, the method
						// returns without setting the flag, and the next tick reads it again.
						if (!TryReadFlagFile(sFilePath, out int iSoftpaqExitCode))
						{
							return;
						}

						// The flag is set before the timers are disposed. A progress callback
						// already in flight then sees it and leaves the end screen alone.
						isExitCodeExist = true;
						#region Dispose Timer
						CheckExitCodeTimer.Dispose();
						ReadInstallProgressFileTimer.Dispose();
						#endregion

						Console.WriteLine("The Softpaq_Exit_Code.FLG file exist's status is {0}, Start to read Softpaq_Exit_Code.FLG file, the time is {1:HH:mm:ss.fff}", isExitCodeExist, DateTime.Now);
						Console.WriteLine("Softpaq Exit Codes is {0}", iSoftpaqExitCode);

						SetUIStatusMessage(iSoftpaqExitCode);

					}
					else
					{
						// Leaving the flag false keeps ReadInstallProgressFile updating the
						// percentage.
						isExitCodeExist = false;
					}
				}
				else
				{
					#region Dispose Timer
					CheckExitCodeTimer.Dispose();
					ReadInstallProgressFileTimer.Dispose();
					#endregion
					SetUIStatusMessage(1);
				}
			}
			else
			{
				MessageBox.Show("please config the right path");
			}
		}

		//Update UI elements with the install progress
		private void SetInstallProgressMessage(int ipos)
		{
			// Timer callbacks arrive off the UI thread. Invoke runs this same method on the UI
			// thread and waits for it, and that second call takes the else branch.
			if (this.InvokeRequired)
			{

				SetInstallProgress d = new SetInstallProgress(SetInstallProgressMessage);

				this.Invoke(d, new object[] { ipos });

			}
			// A progress read still on its way once the exit code is in must not put back the progress screen.
			else if (!isExitCodeExist)
			{
				labelMessage.Text = locRM.GetString("updateProgress");
				// The elapsed time is truncated to whole minutes: 5.9 minutes shows as 5.
				labelDetail.Text = locRM.GetString("updateMinutes").Replace("{0}", ReadConfig("Total_ExitCode_MAX")) + "\n" + locRM.GetString("starttime") + " " + installProgressStartTime.ToShortTimeString() + "\n" + locRM.GetString("elapsedtime") + " " + (int)(DateTime.Now - installProgressStartTime).TotalMinutes + " min";
				// For ipos 42, the label reads "42%" and the bar is set to 42.
				labelPercentage.Text = ipos + "%";
				labelNotice.Text = locRM.GetString("notice");

				textBox1.Visible = false;
				progressBar1.Value = ipos;

				butCancel.Visible = false;
				butRestart.Visible = false;
				butShutdown.Visible = false;
				butClose.Visible = false;


			}
		}

		//Update UI elements with the exit code status
		private void SetUIStatusMessage(int iStatus)
		{
			// Same UI-thread marshalling as SetInstallProgressMessage, so this is safe to call
			// from any timer callback.
			if (this.InvokeRequired)
			{

				SetUIStatus d = new SetUIStatus(SetUIStatusMessage);

				this.Invoke(d, new object[] { iStatus });

			}
			else
			{
				// iStatus selects the screen. 0 shows Close. 1 and 2 show Cancel with Restart. 3
				// and 4 show Cancel with Shutdown. 9996, 9997 and 9998 show Close with their own
				// messages. 6 shows troubleshooting text. Any other value shows a generic message
				// with the number appended.
				if (iStatus == 0)
				{
					labelMessage.Text = locRM.GetString("complete");
					labelDetail.Text = locRM.GetString("starttime") + " " + installProgressStartTime.ToShortTimeString() + "\n" + locRM.GetString("elapsedtime") + " " + (int)(DateTime.Now - installProgressStartTime).TotalMinutes + " min";
					labelPercentage.Visible = true;
					labelPercentage.Text = "100%";
					labelNotice.Visible = false;

					textBox1.Visible = false;
					progressBar1.Visible = true;
					progressBar1.Value = 100;

					butCancel.Visible = false;
					butRestart.Visible = false;
					butShutdown.Visible = false;
					butClose.Visible = true;
					butClose.Enabled = true;
					// The visible action button gets this blue background; Cancel gets a gray one
					// on the screens that show it.
					butClose.BackColor = ColorTranslator.FromHtml("#0096d6");
				}
				else if (iStatus == 1)
				{
					labelMessage.Text = locRM.GetString("failed");
					labelDetail.Text = locRM.GetString("failed1") + "\n" + locRM.GetString("starttime") + " " + installProgressStartTime.ToShortTimeString() + "\n" + locRM.GetString("elapsedtime") + " " + (int)(DateTime.Now - installProgressStartTime).TotalMinutes + " min";
					labelPercentage.Visible = true;
					labelPercentage.Text = "0%";
					labelNotice.Visible = false;


					textBox1.Visible = false;
					progressBar1.Value = 0;

					butCancel.Visible = true;
					butRestart.Visible = true;
					butShutdown.Visible = false;
					butClose.Visible = false;

					butCancel.Enabled = true;
					butCancel.BackColor = ColorTranslator.FromHtml("#c5c5c5");

					butRestart.Enabled = true;
					butRestart.BackColor = ColorTranslator.FromHtml("#0096d6");
				}
				else if (iStatus == 2)
				{
					labelMessage.Text = locRM.GetString("complete");
					labelDetail.Text = locRM.GetString("complete2") + "\n" + locRM.GetString("starttime") + " " + installProgressStartTime.ToShortTimeString() + "\n" + locRM.GetString("elapsedtime") + " " + (int)(DateTime.Now - installProgressStartTime).TotalMinutes + " min";
					labelPercentage.Visible = true;
					labelPercentage.Text = "100%";
					labelNotice.Visible = false;

					textBox1.Visible = false;
					progressBar1.Visible = true;
					progressBar1.Value = 100;

					butCancel.Visible = true;
					butRestart.Visible = true;
					butShutdown.Visible = false;
					butClose.Visible = false;

					butCancel.Enabled = true;
					butCancel.BackColor = ColorTranslator.FromHtml("#c5c5c5");

					butRestart.Enabled = true;
					butRestart.BackColor = ColorTranslator.FromHtml("#0096d6");

				}
				else if (iStatus == 3)
				{

					labelMessage.Text = locRM.GetString("complete");
					labelDetail.Text = locRM.GetString("complete3") + "\n" + locRM.GetString("starttime") + " " + installProgressStartTime.ToShortTimeString() + "\n" + locRM.GetString("elapsedtime") + " " + (int)(DateTime.Now - installProgressStartTime).TotalMinutes + " min";
					labelPercentage.Visible = true;
					labelPercentage.Text = "100%";
					labelNotice.Visible = false;

					textBox1.Visible = false;
					progressBar1.Visible = true;
					progressBar1.Value = 100;

					butCancel.Visible = true;
					butRestart.Visible = false;
					butShutdown.Visible = true;
					butClose.Visible = false;

					butCancel.Enabled = true;
					butCancel.BackColor = ColorTranslator.FromHtml("#c5c5c5");

					butShutdown.Enabled = true;
					butShutdown.BackColor = ColorTranslator.FromHtml("#0096d6");
				}
				else if (iStatus == 4)
				{

					labelMessage.Text = locRM.GetString("failed");
					labelDetail.Text = locRM.GetString("complete3") + "\n" + locRM.GetString("starttime") + " " + installProgressStartTime.ToShortTimeString() + "\n" + locRM.GetString("elapsedtime") + " " + (int)(DateTime.Now - installProgressStartTime).TotalMinutes + " min";
					labelPercentage.Visible = true;
					labelPercentage.Text = "0%";
					labelNotice.Visible = false;

					textBox1.Visible = false;
					progressBar1.Visible = true;
					progressBar1.Value = 0;

					butCancel.Visible = true;
					butRestart.Visible = false;
					butShutdown.Visible = true;
					butClose.Visible = false;

					butCancel.Enabled = true;
					butCancel.BackColor = ColorTranslator.FromHtml("#c5c5c5");

					butShutdown.Enabled = true;
					butShutdown.BackColor = ColorTranslator.FromHtml("#0096d6");
				}
				else if (iStatus == 9996)
				{

					labelMessage.Text = locRM.GetString("failed9996");
					labelDetail.Text = locRM.GetString("starttime") + " " + installProgressStartTime.ToShortTimeString() + "\n" + locRM.GetString("elapsedtime") + " " + (int)(DateTime.Now - installProgressStartTime).TotalMinutes + " min";
					labelPercentage.Visible = true;
					labelPercentage.Text = "0%";
					labelNotice.Visible = false;

					textBox1.Visible = false;
					progressBar1.Visible = true;
					progressBar1.Value = 0;

					butCancel.Visible = false;
					butRestart.Visible = false;
					butShutdown.Visible = false;
					butClose.Visible = true;
					butClose.Enabled = true;
					butClose.BackColor = ColorTranslator.FromHtml("#0096d6");
				}
				else if ((iStatus == 9997) || (iStatus == 9998))
				{
					labelMessage.Text = locRM.GetString("failed9997");
					labelDetail.Text = locRM.GetString("starttime") + " " + installProgressStartTime.ToShortTimeString() + "\n" + locRM.GetString("elapsedtime") + " " + (int)(DateTime.Now - installProgressStartTime).TotalMinutes + " min";
					labelPercentage.Visible = true;
					labelPercentage.Text = "0%";
					labelNotice.Visible = false;

					textBox1.Visible = false;
					progressBar1.Visible = true;
					progressBar1.Value = 0;

					butCancel.Visible = false;
					butRestart.Visible = false;
					butShutdown.Visible = false;
					butClose.Visible = true;
					butClose.Enabled = true;
					butClose.BackColor = ColorTranslator.FromHtml("#0096d6");
				}
				else if (iStatus == 6)
				{
					labelMessage.Text = locRM.GetString("failed");
					// Status 6 hides labelDetail and shows the multiline read-only textBox1 in
					// nearly the same place. Its text uses "\r\n", because a TextBox needs that
					// pair for line breaks, while the labels use "\n".
					labelDetail.Visible = false;

					textBox1.Visible = true;
					textBox1.Text = locRM.GetString("starttime") + " " + installProgressStartTime.ToShortTimeString() + "\r\n" + locRM.GetString("elapsedtime") + " " + (int)(DateTime.Now - installProgressStartTime).TotalMinutes + " min\r\n\r\n" + locRM.GetString("troubleshooting") + "\r\n * " + locRM.GetString("troubleshooting1") + "\r\n * " + locRM.GetString("troubleshooting2") + "\r\n * " + locRM.GetString("failed6") + "\r\n          IXVEVO Recovery Manager (rebecca.exe)\r\n          IXVEVO Software Setup (HPSoftwareSetup.exe)\r\n          IXVEVO Support Assistant (HPSF.exe)";

					labelPercentage.Visible = false;
					labelNotice.Visible = false;
					progressBar1.Visible = false;

					butCancel.Visible = false;
					butRestart.Visible = false;
					butShutdown.Visible = false;
					butClose.Visible = true;
					butClose.Enabled = true;
					butClose.BackColor = ColorTranslator.FromHtml("#0096d6");
					butCancel.Enabled = false;
					butRestart.Enabled = false;
				}
				else
				{

					// For exit code 5, the message is the failed9999 text followed by " 5".
					labelMessage.Text = locRM.GetString("failed9999") + " " + iStatus;
					labelDetail.Text = locRM.GetString("starttime") + " " + installProgressStartTime.ToShortTimeString() + "\n" + locRM.GetString("elapsedtime") + " " + (int)(DateTime.Now - installProgressStartTime).TotalMinutes + " min";
					labelPercentage.Visible = true;
					labelPercentage.Text = "0%";
					labelNotice.Visible = false;

					progressBar1.Visible = true;
					progressBar1.Value = 0;

					butCancel.Visible = false;
					butRestart.Visible = false;
					butShutdown.Visible = false;
					butClose.Visible = true;
					butClose.Enabled = true;
					butClose.BackColor = ColorTranslator.FromHtml("#0096d6");
				}
			}
		}

		/// <summary>
		/// Reads the whole number in a flag file. Returns false while the installer is writing the
		/// file or has just created or emptied it, so that the next tick reads it again.
		/// </summary>
		private bool TryReadFlagFile(string sFilePath, out int iValue)
		{
			// Out parameters must be assigned on every path, including the catch, so the value
			// starts at 0.
			iValue = 0;
			try
			{
				string readText = File.ReadAllText(sFilePath);

				// Convert.ToInt32 accepts surrounding whitespace, so "42\r\n" gives 42. Empty text
				// throws FormatException, and a number outside the int range throws
				// OverflowException, which this filter does not catch.
				iValue = Convert.ToInt32(readText);
				return true;
			}
			catch (Exception e) when (e is IOException || e is FormatException)
			{
				// Only IO and format errors are treated as "not ready yet"; any other exception
				// propagates to the caller.
				return false;
			}
		}

		//read the config file values
		private string ReadConfig(string name)
		{
			// The path is relative to the current working directory, and the file is reread on
			// every call, so an edit takes effect on the next lookup.
			string[] stringLines = System.IO.File.ReadAllLines(@"config\config.ini");

			foreach (string line in stringLines)
			{
				// Lines starting with ';' are skipped. Other lines are split on tabs as key, then
				// value, and the first matching key wins. For example,
				// "CheckInstallProgressInterval\t5" returns "5". A matching key with no tab has no
				// second element and throws IndexOutOfRangeException.
				if (!line.StartsWith(";"))
				{
					if (line.Trim() != " ")
					{
						string[] configLines = line.Split('\t');
						if (configLines[0] == name)
						{
							Console.WriteLine("{0} is {1}", configLines[0], configLines[1]);
							return configLines[1];
						}
					}
				}
			}
			// Callers compare against this text to detect a missing key; callers that pass the
			// result to Convert.ToInt32 throw FormatException instead.
			return "ERROR";
		}
	}
}
