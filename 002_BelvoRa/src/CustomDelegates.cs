using System;

namespace BelvoRa
{
    public class CustomDelegates
    {        
        /// <summary>
        /// Callback signature used to pass a status text to a listener.
        /// </summary>
        public delegate void StatusChangedDelegate(String status);
    }
}
