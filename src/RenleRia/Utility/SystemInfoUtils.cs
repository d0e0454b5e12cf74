namespace RenleRia.Utility
{
    public class SystemInfoUtils
    {
        public SystemInfoUtils()
        {
        }

        protected static string m_version = "0000";

        public static string GameVersion
        {
            get {
                return m_version;
            }
        }

        // Needed for android and iOS, can be empty on pc.
        public static string OSVersion
        {
            get {
                return string.Empty;
            }
        }

    }
}
