using System;

namespace BelvoRa
{
    public class CustomDelegates
    {        
        /// <summary>
        /// Callback signature used to pass a status text to a listener.
        /// </summary>
        public delegate void StatusChangedDelegate(String status);

        /// <summary>
        /// Raised by RNTSoap when the site connection opens or closes.
        /// </summary>
        public delegate void ConnectionStatusChangedDelegate(RNTSoap sender, bool connected);
    }
}
