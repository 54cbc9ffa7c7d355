using System;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// Raises events for the API classes.
    /// </summary>
    public static class EventHelper
    {
        /// <summary>
        /// Invokes the handler with the given arguments; does nothing when no one has subscribed.
        /// </summary>
        public static void Invoke(Delegate handler, params object[] args)
        {
            if (handler != null)
            {
                handler.DynamicInvoke(args);
            }
        }
    }
}
