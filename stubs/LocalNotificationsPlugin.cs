// Stand-in for the Java plug-in com.dalratec.LocalNotificationsPlugin and the device's notification
// service behind it, which can't be had here. It keeps the scheduled notifications in memory, as
// the JSON that LocalNotificationAndroid writes, and hands each over as received once its fireDate
// (milliseconds since 1970, UTC) has come.
using System;
using System.Collections.Generic;

namespace com.dalratec
{
    public class LocalNotificationsPlugin
    {
        static LocalNotificationsPlugin s_instance = new LocalNotificationsPlugin();

        List<string> m_scheduled = new List<string>();
        List<string> m_received = new List<string>();

        public static LocalNotificationsPlugin instance()
        {
            return s_instance;
        }

        public void scheduleLocalNotification(string json)
        {
            m_scheduled.Add(json);
        }

        public void cancelLocalNotification(string json)
        {
            m_scheduled.Remove(json);
        }

        public void cancelAllLocalNotifications()
        {
            m_scheduled.Clear();
        }

        public string[] getAllRecievedLocalNotifications()
        {
            long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            foreach (string json in m_scheduled.ToArray())
            {
                if (Convert.ToInt64(json.hashtableFromJson()["fireDate"]) <= now)
                {
                    m_scheduled.Remove(json);
                    m_received.Add(json);
                }
            }
            return m_received.ToArray();
        }

        public void clearLocalNotifications()
        {
            m_received.Clear();
        }
    }
}
