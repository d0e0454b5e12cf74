/*
 * Writes prefixed messages to the console, filtered by one static level shared by every caller.
 * Each call prints only when the set level is at or above the level that call needs. General and
 * critical share a threshold, as do error and warning.
 */
namespace RenleRia.Utility
{
    public class GCLogging
    {
        public GCLogging()
        {
        }

        //Logging level for the api
        public enum Levels
        {
            /// <summary>
            /// Enum order matters: the log calls compare levels with &lt;, so Off, being lowest,
            /// silences every call.
            /// </summary>
            Off,
            General_Critical,
            Error_Warning,
            Debug,
            Trace,
        }

        //Backing value for the logging leve, set to default value
        protected static Levels m_log_level = Levels.General_Critical;
        public static Levels LogLevel
        {
            get {
                return m_log_level;
            }

            set {
                m_log_level = value;
            }
        }

        #region Logging Calls

        public static void log_general(string message)
        {
            // With the default General_Critical this passes, while error, warning, debug and trace
            // stay silent unless LogLevel is raised.
            if (m_log_level < Levels.General_Critical)
                return;

            System.Console.WriteLine("GENERAL: " + message);
        }

        public static void log_critical(string message)
        {
            if (m_log_level < Levels.General_Critical)
                return;

            System.Console.WriteLine("CRITICAL: " + message);
        }

        public static void log_error(string message)
        {
            if (m_log_level < Levels.Error_Warning)
                return;

            System.Console.WriteLine("ERROR: " + message);
        }

        public static void log_warning(string message)
        {
            if (m_log_level < Levels.Error_Warning)
                return;

            System.Console.WriteLine("WARNING: " + message);
        }

        public static void log_debug(string message)
        {
            if (m_log_level < Levels.Debug)
                return;

            System.Console.WriteLine("DEBUG: " + message);
        }

        public static void log_trace(string message)
        {
            // Only the highest level, Trace, lets these through.
            if (m_log_level < Levels.Trace)
                return;

            System.Console.WriteLine("TRACE: " + message);
        }

        #endregion

    }
}
