/*
 * Checks that a notification survives a trip through its JSON. It then drives
 * LocalNotificationsAndroid: scheduled notifications whose time has passed come back as received,
 * and cancelling or clearing removes them. Off Android, every call leaves the plugin untouched.
 * Each test switches Application.platform, which is static, back to LinuxPlayer at its end.
 */
using System;
using System.Collections;
using UnityEngine;
using Xunit;

public class LocalNotificationTests
{
    [Fact]
    public void notification_survives_its_json()
    {
        LocalNotificationAndroid notification = new LocalNotificationAndroid();
        // A UTC time with 250 milliseconds checks that the JSON keeps the time to the millisecond,
        // the unit the plugin compares against the current UTC time.
        notification.fireDate = new DateTime(2030, 5, 6, 7, 8, 9, 250, DateTimeKind.Utc);
        notification.tickerText = "ticker";
        notification.alertTitle = "title";
        notification.alertBody = "body";
        notification.userInfo = new Hashtable();
        notification.userInfo["level"] = 3;

        // The constructor that takes a string rebuilds a notification from the text that ToJson
        // wrote.
        LocalNotificationAndroid copy = new LocalNotificationAndroid(notification.ToJson());

        Assert.Equal(notification.fireDate, copy.fireDate);
        Assert.Equal("ticker", copy.tickerText);
        Assert.Equal("title", copy.alertTitle);
        Assert.Equal("body", copy.alertBody);
        // The value stored in userInfo comes back as the int 3, not as a long or a double.
        Assert.Equal(3, copy.userInfo["level"]);
    }
}

public class LocalNotificationsAndroidTests
{
    /// <summary>
    /// A negative hoursFromNow makes the notification already due; a positive one keeps it in the
    /// future.
    /// </summary>
    static LocalNotificationAndroid notification(string title, double hoursFromNow)
    {
        LocalNotificationAndroid notification = new LocalNotificationAndroid();
        notification.fireDate = DateTime.Now.AddHours(hoursFromNow);
        notification.alertTitle = title;
        notification.alertBody = title + " body";
        notification.userInfo = new Hashtable();
        notification.userInfo["id"] = title;
        return notification;
    }

    [Fact]
    public void due_notifications_are_received_until_cancelled_or_cleared()
    {
        // The calls reach the plugin only while the platform is Android.
        Application.platform = RuntimePlatform.Android;
        LocalNotificationAndroid cancelled = notification("cancelled", -1);
        LocalNotificationsAndroid.ScheduleLocalNotification(notification("due", -1));
        LocalNotificationsAndroid.ScheduleLocalNotification(cancelled);
        LocalNotificationsAndroid.ScheduleLocalNotification(notification("future", 1));
        // Cancelling removes the scheduled entry whose JSON text equals this notification's, so
        // ToJson must give the same text each time it is called.
        LocalNotificationsAndroid.CancelLocalNotification(cancelled);

        // "future" is not yet due and stays scheduled, and "cancelled" was removed, so only "due"
        // is received.
        LocalNotificationAndroid received = Assert.Single(LocalNotificationsAndroid.GetAllRecievedLocalNotifications());
        Assert.Equal("due", received.alertTitle);
        Assert.Equal("due body", received.alertBody);
        Assert.Equal("due", received.userInfo["id"]);

        // This one is due, but CancelAllLocalNotifications removes it from the schedule before it
        // can be received, and ClearLocalNotifications empties the received list.
        LocalNotificationsAndroid.ScheduleLocalNotification(notification("later cancelled", -1));
        LocalNotificationsAndroid.CancelAllLocalNotifications();
        LocalNotificationsAndroid.ClearLocalNotifications();
        Assert.Empty(LocalNotificationsAndroid.GetAllRecievedLocalNotifications());
        Application.platform = RuntimePlatform.LinuxPlayer;
    }

    [Fact]
    public void off_android_every_call_does_nothing()
    {
        Application.platform = RuntimePlatform.Android;
        LocalNotificationsAndroid.ScheduleLocalNotification(notification("due", -1));

        Application.platform = RuntimePlatform.LinuxPlayer;
        // Off Android the getter returns an empty array without asking the plugin, so the
        // scheduled "due" is not moved to received.
        Assert.Empty(LocalNotificationsAndroid.GetAllRecievedLocalNotifications());
        LocalNotificationsAndroid.ScheduleLocalNotification(notification("off", -1));
        LocalNotificationsAndroid.CancelAllLocalNotifications();
        LocalNotificationsAndroid.ClearLocalNotifications();

        Application.platform = RuntimePlatform.Android;
        // Back on Android, "due" is still there, so the cancel and clear calls made off Android
        // had no effect; "off" was never scheduled.
        Assert.Equal("due", Assert.Single(LocalNotificationsAndroid.GetAllRecievedLocalNotifications()).alertTitle);
        // The received list lives in the plugin's single instance, so this test empties it for the
        // tests that follow.
        LocalNotificationsAndroid.ClearLocalNotifications();
        Application.platform = RuntimePlatform.LinuxPlayer;
    }
}
