/*
 * Sends usage data (screen views, exceptions, events, session start and end) to an analytics
 * collection endpoint as form-encoded POST bodies. TrackingClient is a lazily created singleton.
 * Its Enabled flag gates every send, and its Log flag also writes each body to the log.
 * AnonUserID, the application name and version, and the DPI-scaled screen size are shared by the
 * payloads. TrackingClass forwards Tracking calls to TrackEvent, using the application name as
 * category. Each send builds a parameter dictionary, trims long values, drops blank ones and turns
 * any failure into a log entry.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using BelvoRa.Tools;
using Screen = System.Windows.Forms.Screen;

namespace IxdaRo.Tools
{
	internal class TrackingClass : Tracking
	{
		internal TrackingClass(string ApplicationName, string ApplicationVersion)
		{
			this.ApplicationName = ApplicationName;
			this.ApplicationVersion = ApplicationVersion;
		}

		/// <summary>
		/// The returned Task is not awaited. TrackEvent catches its own failures, so they show up
		/// only in the log.
		/// </summary>
		protected override void Track(string action, string label, int? value)
		{
			TrackingClient.Instance.TrackEvent(ApplicationName, action, label, value);
		}
	}

	/// <summary>
	/// Experimental Google Analytics Measurement Protocol Client
	/// </summary>
	internal class TrackingClient
	{
		/// <summary>
		/// Construction, including the screen and DPI reads, is deferred until Instance is first
		/// read. Lazy's default mode creates a single instance even under concurrent access.
		/// </summary>
		private static readonly Lazy<TrackingClient> _instance =
			new Lazy<TrackingClient>(() => new TrackingClient());

		// ReSharper disable once InconsistentNaming
		private const string GOOGLE_PROPERTY_ID = "UA-XXXXXXXX-X";
		// ReSharper disable once InconsistentNaming
		private const string GOOGLE_COLLECTION_URL = "http://www.google-analytics.com/collect";

		/// <summary>
		/// Both flags start false, so nothing is sent or logged until a caller sets Enabled.
		/// </summary>
		internal bool Enabled;
		internal bool Log;

		internal string ApplicationName { get; set; }
		internal string ApplicationVersion { get; set; }
		/// <summary>
		/// This value is sent as cid and uid, or only cid for sessions. While it is null,
		/// FormatData drops those keys.
		/// </summary>
		internal string AnonUserID { get; set; }

		/// <summary>
		/// These start as the primary screen's bounds in pixels. The constructor then multiplies
		/// them by the DPI factor.
		/// </summary>
		internal double ScreenResolutionX { get; set; } = Screen.PrimaryScreen.Bounds.Width;
		internal double ScreenResolutionY { get; set; } = Screen.PrimaryScreen.Bounds.Height;

		private TrackingClient()
		{
			ApplicationName = "VeldeTo Toolbox";
			ApplicationVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			AdjustScreenResolution();
		}

		private void AdjustScreenResolution()
		{
			try
			{
				// DpiX is read by reflection from a non-public static WPF property and divided by
				// 96. At 192 DPI the factor is 2, so 1920x1080 becomes 3840x2160. Any failure
				// leaves the raw bounds.
				int dpiX = (int)Type.GetType("System.Windows.SystemParameters, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35")
					.GetProperty("DpiX", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
					.GetValue(null, null) / 96;

				ScreenResolutionX *= dpiX;
				ScreenResolutionY *= dpiX;
			}
			catch (Exception)
			{
				// ignored
			}
		}

		public static TrackingClient Instance => _instance.Value;

		/// <summary>
		/// v=1
		/// &t=screenview
		/// &an=<App Name>
		/// &av=<App Version>
		/// </summary>
		internal async Task TrackScreen(string value)
		{
			if (!Enabled)
				return;

			// A null value throws inside Trim within this try, so nothing is sent and a failure
			// entry is logged.
			try
			{
				using var client = new HttpClient();

				using var payload = new HttpRequestMessage(HttpMethod.Post, GOOGLE_COLLECTION_URL);

				var parameters = new Dictionary<string, string>
				{
					{"v", "1"},
					{"tid", GOOGLE_PROPERTY_ID},
					{"cid", AnonUserID},
					{"uid", AnonUserID},
					{"t", "screenview"},
					{"cd", Trim(value, 2000)},
					{"an", ApplicationName},
					{"av", ApplicationVersion},
					{"sr", $"{ScreenResolutionX}x{ScreenResolutionY}"}
				};

				payload.Content = FormatData(parameters);

				// Logging comes before the send, so the entry exists even if the request fails.
				if (Log)
				{
					Logging.Instance.Log(new Logging.LogEntry
					{
						Category = "Usage Tracking",
						Summary = "Screen",
						Description = await payload.Content.ReadAsStringAsync()
					});
				}

				await client.SendAsync(payload);
			}
			catch (Exception ex)
			{
				// Only the message is logged and nothing is rethrown, so awaiting callers always
				// complete normally.
				Logging.Instance.Log(new Logging.LogEntry
				{
					Category = "Usage Tracking",
					Summary = "Failure",
					Description = ex.Message
				});
			}
		}

		internal async Task TrackException(Exception value, bool fatal)
		{
			if (!Enabled)
				return;

			try
			{
				using var client = new HttpClient();

				using var payload = new HttpRequestMessage(HttpMethod.Post, GOOGLE_COLLECTION_URL);

				// exd holds the exception's full ToString (type, message and stack) cut to 130
				// characters. exf is "1" when fatal, otherwise "0".
				var parameters = new Dictionary<string, string>
				{
					{"v", "1"},
					{"tid", GOOGLE_PROPERTY_ID},
					{"cid", AnonUserID},
					{"uid", AnonUserID},
					{"t", "exception"},
					{"exd", Trim(value.ToString(), 130)},
					{"exf", fatal ? "1" : "0"},
					{"an", ApplicationName},
					{"av", ApplicationVersion},
					{"sr", $"{ScreenResolutionX}x{ScreenResolutionY}"}
				};

				payload.Content = FormatData(parameters);

				if (Log)
				{
					Logging.Instance.Log(new Logging.LogEntry
					{
						Category = "Usage Tracking",
						Summary = "Exception",
						Description = await payload.Content.ReadAsStringAsync()
					});
				}

				await client.SendAsync(payload);
			}
			catch (Exception ex)
			{
				Logging.Instance.Log(new Logging.LogEntry
				{
					Category = "Usage Tracking",
					Summary = "Failure",
					Description = ex.Message
				});
			}
		}

		internal async Task TrackEvent(string category, string action, string label = "", int? value = null)
		{
			if (!Enabled)
				return;

			try
			{
				using var client = new HttpClient();

				using var payload = new HttpRequestMessage(HttpMethod.Post, GOOGLE_COLLECTION_URL);
				var parameters = new Dictionary<string, string>
				{
					{"v", "1"},
					{"tid", GOOGLE_PROPERTY_ID},
					{"cid", AnonUserID},
					{"uid", AnonUserID},
					{"t", "event"},
					{"ec", Trim(category, 140)},
					{"ea", Trim(action, 450)}
				};

				// Optional fields are added only when present. TrackEvent("App", "Open", "", 3)
				// sends ev=3 and no el.
				if (!string.IsNullOrWhiteSpace(label))
					parameters.Add("el", Trim(label, 500));

				if (value.HasValue)
					parameters.Add("ev", value.ToString());

				parameters.Add("an", ApplicationName);
				parameters.Add("av", ApplicationVersion);
				parameters.Add("sr", $"{ScreenResolutionX}x{ScreenResolutionY}");

				payload.Content = FormatData(parameters);

				if (Log)
				{
					Logging.Instance.Log(new Logging.LogEntry
					{
						Category = "Usage Tracking",
						Summary = "Event",
						Description = await payload.Content.ReadAsStringAsync()
					});
				}

				await client.SendAsync(payload);
			}
			catch (Exception ex)
			{
				Logging.Instance.Log(new Logging.LogEntry
				{
					Category = "Usage Tracking",
					Summary = "Failure",
					Description = ex.Message
				});
			}
		}

		internal async Task Session(bool start)
		{
			if (!Enabled)
				return;

			try
			{
				using var client = new HttpClient();

				using var payload = new HttpRequestMessage(HttpMethod.Post, GOOGLE_COLLECTION_URL);
				// sc is "start" when start is true, otherwise "end". Unlike the other sends there
				// is no uid, t or sr.
				var parameters = new Dictionary<string, string>
				{
					{"v", "1"},
					{"tid", GOOGLE_PROPERTY_ID},
					{"cid", AnonUserID},
					{"sc", start ? "start" : "end"},
					{"an", ApplicationName},
					{"av", ApplicationVersion}
				};

				payload.Content = FormatData(parameters);

				if (Log)
				{
					Logging.Instance.Log(new Logging.LogEntry
					{
						Category = "Usage Tracking",
						Summary = "Session",
						Description = await payload.Content.ReadAsStringAsync()
					});
				}

				await client.SendAsync(payload);
			}
			catch (Exception ex)
			{
				Logging.Instance.Log(new Logging.LogEntry
				{
					Category = "Usage Tracking",
					Summary = "Failure",
					Description = ex.Message
				});
			}
		}

		/// <summary>
		/// Keeps the first maxLength characters: a 150-character category at limit 140 keeps 140. A
		/// null value throws here.
		/// </summary>
		private string Trim(string value, int maxLength)
		{
			// Eliminate any instances longer than the maximum allowed length
			if (value.Length > maxLength)
				return value.Substring(0, maxLength);
			return value;
		}

		/// <summary>
		/// Joins key=value pairs with '&amp;', escaping only values through Uri.EscapeDataString.
		/// Null or whitespace values are skipped, so {v:"1", cid:null, t:"event"} yields
		/// v=1&amp;t=event. StringContent's default media type is text/plain.
		/// </summary>
		private StringContent FormatData(Dictionary<string, string> data)
		{
			var sb = new System.Text.StringBuilder();

			foreach (var key in data.Keys)
			{
				if (string.IsNullOrWhiteSpace(data[key])) continue;

				if (sb.Length != 0)
					sb.Append("&");
				sb.Append(key + "=" + Uri.EscapeDataString(data[key]));
			}

			return new StringContent(sb.ToString());
		}
	}
}
