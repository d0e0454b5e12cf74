/*
 * Holds one local notification's fire time, text fields and user data, and converts it to and from
 * a JSON object through MiniJsonExtensions. The fire time is stored as milliseconds since the Unix
 * epoch, and the fireDate property translates between that count and a local DateTime. The string
 * constructor reads the same five keys that ToJson writes.
 */
using System;
using System.Collections;

public class LocalNotificationAndroid
{
	private long m_fireDate;

    public LocalNotificationAndroid()
    {
    }

    public LocalNotificationAndroid(string jsonNotification)
    {
		Hashtable hashtable = MiniJsonExtensions.hashtableFromJson(jsonNotification);
		try
		{
			// If conversion throws, the error is logged and m_fireDate stays 0, which fireDate
			// reports as the epoch.
			m_fireDate = Convert.ToInt64(hashtable["fireDate"]);
		}
		catch(Exception e)
		{
			UnityEngine.Debug.Log("fireDate is out of range: " + e.ToString());
		}

		// A missing key gives null; a value of another type makes the cast throw.
		tickerText = (string)hashtable["tickerText"];
		alertTitle = (string)hashtable["alertTitle"];
		alertBody = (string)hashtable["alertBody"];
		userInfo = (Hashtable)hashtable["userInfo"];
    }
    
	public DateTime fireDate
	{
		get
		{
			// Unspecified-kind 1970-01-01 is treated as UTC by ToLocalTime; for example, 86400000
			// ms gives 1970-01-02 00:00 UTC, shown in local time.
			return new DateTime(1970, 1, 1).Add(new TimeSpan(GetFireDate() * TimeSpan.TicksPerMillisecond)).ToLocalTime();
		}
		set
		{
			// Converting to UTC first makes the stored count independent of the device's time
			// zone.
			SetFireDate((long)value.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds);
		}
	}

	private long GetFireDate() { return m_fireDate; }
	private void SetFireDate(long fireDate) { m_fireDate = fireDate; }

    public string tickerText { get; set; }
    public string alertTitle { get; set; }
    public string alertBody { get; set; }
    public Hashtable userInfo { get; set; }
	
	public string ToJson()
	{
		Hashtable hashtable = new Hashtable();
		hashtable["fireDate"] = m_fireDate;
		hashtable["tickerText"] = tickerText;
		hashtable["alertTitle"] = alertTitle;
		hashtable["alertBody"] = alertBody;
		hashtable["userInfo"] = userInfo;
		return MiniJsonExtensions.toJson(hashtable);
	}
}
