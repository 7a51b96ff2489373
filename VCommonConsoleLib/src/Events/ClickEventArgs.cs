using System;
using VCommonConsoleLib.Interfaces;

namespace VCommonConsoleLib.Events
{
    /// <summary>
    /// Published when the user picks a console; carries the factory of the chosen console.
    /// </summary>
    public class ClickEventArgs : EventArgs
    {
        private readonly IConsoleFactory m_iConsoleFactory;

        public ClickEventArgs(IConsoleFactory iConsoleFactory)
        {
            m_iConsoleFactory = iConsoleFactory;
        }

        /// <summary>
        /// The console surface the factory made.
        /// </summary>
        public ISiConsole ConsoleType
        {
            get { return m_iConsoleFactory.GetVirtualConsole; }
        }
    }
}
