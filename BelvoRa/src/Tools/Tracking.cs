using System;

namespace BelvoRa.Tools
{
    /// <summary>
    /// Usage tracking for one tool. The host derives from it and sends each action on.
    /// </summary>
    public abstract class Tracking
    {
        public String ApplicationName { get; protected set; }
        public String ApplicationVersion { get; protected set; }

        public void TrackAction(String action, String label)
        {
            Track(action, label, null);
        }

        public void TrackAction(String action, String label, int value)
        {
            Track(action, label, value);
        }

        protected abstract void Track(String action, String label, int? value);
    }
}
