/*
 * Starts the Windows Forms app: sets visual styles, routes UI-thread exceptions to a handler,
 * builds the main form, applies a devdir=path argument to it, then runs the message loop. Anything
 * escaping startup is reported to the tracking client and logged.
 */
using System;
using BelvoRa.Tools;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using IxdaRo.Tools;

namespace IxdaRo
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			try
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				// This must be called before any form is created. It routes UI-thread exceptions
				// to ThreadException rather than to the outer catch.
				Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
				Application.ThreadException += Application_ThreadException;

				var mainForm = new Form1();

				// Assign Command Line Arguments
				if (args != null)
				{
					foreach (var arg in args)
					{
						// The limit of 2 keeps later '=' signs in the value, so devdir=C:\a=b
						// gives C:\a=b. The key is matched ignoring case, and other keys are
						// ignored.
						var parts = arg.Split(new[] { '=' }, 2);
						switch (parts?[0])
						{
							case var _ when string.Equals(parts?[0], "devdir", StringComparison.CurrentCultureIgnoreCase):
								if (parts.Length > 1 && !string.IsNullOrEmpty(parts[1]))
								{
									// Variables are expanded before resolving, so devdir=%TEMP%\x
									// becomes absolute. A missing or empty value is skipped.
									parts[1] = Environment.ExpandEnvironmentVariables(parts[1]);
									mainForm.DevDir = System.IO.Path.GetFullPath(parts[1]);
								}
								break;
						}
					}
				}

				Application.Run(mainForm);
			}
			catch (Exception ex)
			{
				TrackingClient.Instance.TrackException(ex, true);
				Logging.Instance.Log(new Logging.LogEntry
				{
					Category = "ERROR",
					Summary = "Fatal Application Error",
					Description = ex.ToString()
				});
			}
		}

		private static async void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			// The log entry is written after the tracking call completes, or at once when tracking
			// is disabled.
			await TrackingClient.Instance.TrackException(e.Exception, true);
			Logging.Instance.Log(new Logging.LogEntry
			{
				Category = "ERROR",
				Summary = "Fatal Application Error",
				Description = e.Exception.ToString()
			});

			MessageBoxEx.Show("A fatal error has occurred. If this error persists please send your Log to dev@devtoolbox.example. Thank you.");
		}
	}
}
