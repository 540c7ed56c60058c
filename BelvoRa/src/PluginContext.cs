using System;
using BelvoRa.Tools;

namespace BelvoRa
{
    /// <summary>
    /// What the host hands each tool: the shared site connection, the tool's saved settings text,
    /// its usage tracking, its status line and the log.
    /// </summary>
    public class PluginContext
    {
        public RNTSoap SOAP { get; set; }
        public String Settings { get; set; }
        public Tracking Tracking { get; set; }

        public event CustomDelegates.StatusChangedDelegate StatusChanged;

        String _status;
        public String Status
        {
            get { return _status; }
            set
            {
                _status = value;
                StatusChanged?.Invoke(value);
            }
        }

        public void Log(Logging.LogEntry entry)
        {
            Logging.Instance.Log(entry);
        }
    }
}
