/*
 * Forwards local-notification requests to a Java plugin object through Unity's Android bridge. The
 * static constructor fetches that object once from the Java class's static instance method. Every
 * public method returns early, or with an empty array, off Android, so plugin is only used there.
 * Notifications go to Java as JSON from ToJson and come back as JSON strings.
 */
using UnityEngine;

public class LocalNotificationsAndroid : MonoBehaviour
{
	static AndroidJavaObject plugin;

	static LocalNotificationsAndroid()
	{
		if(Application.platform != RuntimePlatform.Android)
			return;
		// The using block disposes only the class handle; the object it returns stays in the
		// static field.
		using(var pluginClass = new AndroidJavaClass("com.dalratec.LocalNotificationsPlugin"))
		{
			plugin = pluginClass.CallStatic<AndroidJavaObject>("instance");
		}
	}

	public static LocalNotificationAndroid[] GetAllRecievedLocalNotifications()
	{
		if(Application.platform != RuntimePlatform.Android)
			return new LocalNotificationAndroid[0];
		// Each returned string is parsed into its own notification, keeping Java's order.
		string[] jsonStringsFromJava = plugin.Call<string[]>("getAllRecievedLocalNotifications");
		LocalNotificationAndroid[] notificationsArray = new LocalNotificationAndroid[jsonStringsFromJava.Length];

		for(int i = 0; i < jsonStringsFromJava.Length; ++i)
		{
			notificationsArray[i] = new LocalNotificationAndroid(jsonStringsFromJava[i]);
		}

		return notificationsArray;
	}

	public static void ScheduleLocalNotification(LocalNotificationAndroid localNotificationAndroid)
	{
		if(Application.platform != RuntimePlatform.Android)
			return;
		plugin.Call("scheduleLocalNotification", localNotificationAndroid.ToJson());
	}

	public static void CancelLocalNotification(LocalNotificationAndroid localNotificationAndroid)
	{
		if(Application.platform != RuntimePlatform.Android)
			return;
		plugin.Call("cancelLocalNotification", localNotificationAndroid.ToJson());
	}

	public static void CancelAllLocalNotifications()
	{
		if(Application.platform != RuntimePlatform.Android)
			return;
		plugin.Call("cancelAllLocalNotifications");
	}

	public static void ClearLocalNotifications()
	{
		if(Application.platform != RuntimePlatform.Android)
			return;
		plugin.Call("clearLocalNotifications");
	}
}
