using System;
using System.Collections.Generic;
using BelvoRa.Tools;

namespace IxdaRo
{
	/// <summary>
	/// The program's settings file: each tool's saved settings and the user's usage-tracking
	/// choice with its anonymous ID.
	/// </summary>
	public class HostSettings : ObjectSerializer<HostSettings>
	{
		public List<ToolSettings> Tools { get; set; } = new List<ToolSettings>();
		public bool TrackingEnabled { get; set; }
		public String AnonUserID { get; set; }
	}

	public class ToolSettings
	{
		public String ToolName { get; set; }
		public String Settings { get; set; }
	}
}
