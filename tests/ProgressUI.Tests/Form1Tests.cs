using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ProgressUI.Tests
{
	public class Form1Tests : IDisposable
	{
		private static readonly string[] Defaults =
		{
			"WindowName\tProgressUI test",
			"Total_InstallProgress_MAX\t5",
			"Total_ExitCode_MAX\t5",
			"CheckInstallProgressInterval\t1",
			"ReadInstallProgressInterval\t1",
			"CheckExitCodeInterval\t1",
			"SoftpaqInstallProgress.FLG\t.\\",
			"Softpaq_Exit_Code.FLG\t.\\",
		};

		// A window starts with this stopped timer in each timer field, so that a test can wait for the
		// real one to be stored.
		private static readonly System.Threading.Timer Stopped = new System.Threading.Timer(o => { });

		private static readonly ResourceManager Resources = new ResourceManager("ProgressUI.Properties.Resource", typeof(Form1).Assembly);

		private readonly string dir = Path.Combine(Path.GetTempPath(), "ProgressUI.Tests." + Guid.NewGuid().ToString("N"));
		private Form1 form;

		public Form1Tests()
		{
			Directory.CreateDirectory(Path.Combine(dir, "config"));
			Environment.CurrentDirectory = dir;
			// Form1_Shown waits on Console.ReadLine before it starts polling.
			Console.SetIn(TextReader.Null);
		}

		public void Dispose()
		{
			ResetStatics();
			// Let timer callbacks that are running finish their updates of the window.
			DateTime until = DateTime.Now.AddMilliseconds(300);
			while (DateTime.Now < until)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
			{
				box.Invoke((Action)box.Close);
			}
			if (form != null)
			{
				form.Dispose();
			}
			Environment.CurrentDirectory = Path.GetTempPath();
			Directory.Delete(dir, true);
		}

		[Fact]
		public void StartScreenShowsTitleHeadingMinutesAndNotice()
		{
			Open(Defaults);

			Assert.Equal("ProgressUI test", form.Text);
			Assert.Equal(R("updateProgress"), Get<Label>("labelMessage").Text);
			Assert.StartsWith(R("updateMinutes").Replace("{0}", "5") + "\n" + R("starttime") + " ", Get<Label>("labelDetail").Text);
			Assert.Equal("0%", Get<Label>("labelPercentage").Text);
			Assert.Equal(R("notice"), Get<Label>("labelNotice").Text);
			Assert.Equal("", VisibleButtons());
		}

		[Fact]
		public void ProgressFollowsTheProgressFile()
		{
			Open(Defaults);
			Started("CheckInstallProgressTimer");

			foreach (int percent in new[] { 30, 60 })
			{
				WriteFlag("SoftpaqInstallProgress.FLG", percent.ToString());
				WaitFor(() => Get<Label>("labelPercentage").Text == percent + "%");
				Assert.Equal(percent, Get<ProgressBar>("progressBar1").Value);
			}

			// The installer has emptied the file to write it again: the next read takes the new value.
			WriteFlag("SoftpaqInstallProgress.FLG", "");
			Thread.Sleep(1500);
			WriteFlag("SoftpaqInstallProgress.FLG", "90");
			WaitFor(() => Get<Label>("labelPercentage").Text == "90%");
		}

		[Theory]
		[InlineData(0, "complete", "starttime", "Close")]
		[InlineData(1, "failed", "failed1", "Cancel Restart")]
		[InlineData(2, "complete", "complete2", "Cancel Restart")]
		[InlineData(3, "complete", "complete3", "Cancel Shutdown")]
		[InlineData(4, "failed", "complete3", "Cancel Shutdown")]
		[InlineData(6, "failed", null, "Close")]
		[InlineData(9996, "failed9996", "starttime", "Close")]
		[InlineData(9997, "failed9997", "starttime", "Close")]
		[InlineData(5, "failed9999", "starttime", "Close")]
		public void ExitCodeChoosesTheFinalScreen(int code, string heading, string detail, string buttons)
		{
			Open(Defaults);
			StartInstall();
			Started("CheckExitCodeTimer");
			// The installer has created the file and not yet written the code in it.
			WriteFlag("Softpaq_Exit_Code.FLG", "");
			Thread.Sleep(1500);
			WriteFlag("Softpaq_Exit_Code.FLG", code.ToString());

			WaitFor(() => Get<Label>("labelMessage").Text != R("updateProgress"));
			Assert.Equal(heading == "failed9999" ? R(heading) + " " + code : R(heading), Get<Label>("labelMessage").Text);
			if (detail != null)
			{
				Assert.StartsWith(R(detail), Get<Label>("labelDetail").Text);
				Assert.False(Get<TextBox>("textBox1").Visible);
			}
			else
			{
				Assert.False(Get<Label>("labelDetail").Visible);
				Assert.Contains(R("failed6"), Get<TextBox>("textBox1").Text);
			}
			Assert.Equal(buttons, VisibleButtons());
		}

		[Theory]
		[InlineData("Total_InstallProgress_MAX", false)]
		[InlineData("Total_ExitCode_MAX", true)]
		public void NoFlagFileWithinTheLimitEndsOnTheFailureScreen(string limit, bool progressFlag)
		{
			Open(new[] { limit + "\t0" }.Concat(Defaults));
			if (progressFlag)
			{
				StartInstall();
			}

			WaitFor(() => Get<Label>("labelMessage").Text == R("failed"));
			Assert.StartsWith(R("failed1"), Get<Label>("labelDetail").Text);
			Assert.Equal("Cancel Restart", VisibleButtons());
		}

		[Fact]
		public void ReadConfigSkipsCommentsAndTakesTheFirstMatch()
		{
			WriteConfig(new[] { ";WindowName\tcomment", "WindowName\tfirst", "WindowName\tsecond" }.Concat(Defaults));
			form = new Form1();

			Assert.Equal("first", form.Text);
		}

		[Theory]
		[InlineData("SoftpaqInstallProgress.FLG")]
		[InlineData("Softpaq_Exit_Code.FLG")]
		public void MissingFlagFolderKeyShowsTheMessageBox(string key)
		{
			Open(Defaults.Where(line => !line.StartsWith(key + "\t")));
			if (key == "Softpaq_Exit_Code.FLG")
			{
				StartInstall();
			}

			WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f != form && MessageText(f) == "please config the right path"));
		}

		[Theory]
		[InlineData(2, 495, "-r -t 0")]
		[InlineData(3, 495, "-s -t 0")]
		[InlineData(2, 372, null)]
		[InlineData(0, 495, null)]
		public void ButtonsExitAndRunShutdownAsTheScreenSays(int code, int x, string shutdownArgs)
		{
			// Environment.Exit ends the process, so the built program runs as a child and is clicked as a user does.
			string title = "ProgressUI button test " + Guid.NewGuid().ToString("N");
			// The progress file is read once, so that no later read can put the progress screen back.
			WriteConfig(new[] { "WindowName\t" + title, "ReadInstallProgressInterval\t60" }.Concat(Defaults));
			// The runner loads a shadow copy of the assemblies: the program and what it needs stay in the output folder.
			string output = AppDomain.CurrentDomain.BaseDirectory;
			string stubs = new DirectoryInfo(output).Parent.Parent.Parent.Parent.Parent.FullName + "/stubs";
			var start = new ProcessStartInfo("mono", "\"" + Path.Combine(output, "ProgressUI.exe") + "\"")
			{
				WorkingDirectory = dir,
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
			};
			start.EnvironmentVariables["PATH"] = stubs + ":" + Environment.GetEnvironmentVariable("PATH");
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process child = Process.Start(start))
			{
				try
				{
					child.StandardInput.Close();
					child.BeginOutputReadLine();
					string window = null;
					WaitFor(() => (window = Xdotool("search --name \"^" + title + "$\"").Trim()) != "");
					// Each file is written once the window polls for it, as an installer does.
					Thread.Sleep(1000);
					WriteFlag("SoftpaqInstallProgress.FLG", "50");
					Thread.Sleep(2500);
					WriteFlag("Softpaq_Exit_Code.FLG", code.ToString());
					Thread.Sleep(2500);
					string[] size = Xdotool("getwindowgeometry --shell " + window).Split('\n');
					int width = int.Parse(size.First(l => l.StartsWith("WIDTH=")).Substring(6));
					int height = int.Parse(size.First(l => l.StartsWith("HEIGHT=")).Substring(7));
					Xdotool("mousemove --window " + window + " " + (width * x / 568) + " " + (height * 208 / 253) + " click 1");

					Assert.True(child.WaitForExit(10000), "the program did not exit");
					Assert.Equal(0, child.ExitCode);
				}
				finally
				{
					if (!child.HasExited)
					{
						Process.Start("kill", "-9 " + child.Id).WaitForExit();
					}
				}
			}
			string log = Path.Combine(dir, "shutdown.exe.log");
			Assert.Equal(shutdownArgs, File.Exists(log) ? File.ReadAllText(log).Trim() : null);
		}

		private void WriteConfig(System.Collections.Generic.IEnumerable<string> config)
		{
			File.WriteAllLines(Path.Combine(dir, "config", "config.ini"), config);
		}

		private void Open(System.Collections.Generic.IEnumerable<string> config)
		{
			WriteConfig(config);
			// A process runs one window: start each with Form1's static flags as a new process has them,
			// and its timers stopped.
			ResetStatics();
			Static("isExist").SetValue(null, false);
			Static("isExitCodeExist").SetValue(null, false);
			form = new Form1();
			form.Show();
			Application.DoEvents();
		}

		private static void ResetStatics()
		{
			foreach (string name in new[] { "CheckInstallProgressTimer", "ReadInstallProgressFileTimer", "CheckExitCodeTimer" })
			{
				var timer = (System.Threading.Timer)Static(name).GetValue(null);
				if (timer != null)
				{
					timer.Dispose();
				}
				Static(name).SetValue(null, Stopped);
			}
		}

		private static void Started(string timer)
		{
			WaitFor(() => Static(timer).GetValue(null) != Stopped);
		}

		// The progress file appears at 100 once the window polls for it: the exit-code timer starts,
		// and the progress screen is not updated again.
		private void StartInstall()
		{
			Started("CheckInstallProgressTimer");
			WriteFlag("SoftpaqInstallProgress.FLG", "100");
		}

		private static FieldInfo Static(string name)
		{
			return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
		}

		private T Get<T>(string name)
		{
			return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private string VisibleButtons()
		{
			return string.Join(" ", new[] { "Cancel", "Restart", "Shutdown", "Close" }.Where(b => Get<Button>("but" + b).Visible));
		}

		private static string R(string key)
		{
			return Resources.GetString(key);
		}

		// Mono's message box keeps its text in a private field of its form.
		private static string MessageText(Form box)
		{
			FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			return text == null ? null : (string)text.GetValue(box);
		}

		// The program reads the flag files on timer threads: each appears or changes at once, never half written.
		private void WriteFlag(string name, string text)
		{
			string path = Path.Combine(dir, name);
			File.WriteAllText(path + ".tmp", text);
			if (File.Exists(path))
			{
				File.Replace(path + ".tmp", path, null);
			}
			else
			{
				File.Move(path + ".tmp", path);
			}
		}

		private static void WaitFor(Func<bool> done)
		{
			DateTime until = DateTime.Now.AddSeconds(15);
			while (!done())
			{
				Assert.True(DateTime.Now < until, "timed out");
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		private static string Xdotool(string arguments)
		{
			var start = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process xdotool = Process.Start(start))
			{
				string output = xdotool.StandardOutput.ReadToEnd();
				xdotool.WaitForExit();
				return output;
			}
		}
	}
}
