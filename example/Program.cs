/*
 * Walks a game's start-up through these scripts, printing each result. It picks Android without
 * Amazon and prints the ad IDs that AppIDs chooses for that setup. It then writes an encrypted
 * settings file and reads it back, schedules one notification that is due now and one due an hour
 * later, and attaches and detaches the thread to JavaVM. The order matters: Platforms must be set
 * before AppIDs is read, and Application.platform must be Android before the notification calls,
 * which do nothing on other platforms.
 */
using System;
using System.Collections;
using System.IO;
using RenleRia.File;
using UnityEngine;

// What a game's start-up does with these scripts.
public class Program
{
    public static void Main()
    {
        Platforms.platform = Platform.Android;
        Platforms.isAmazon = false;
        Console.WriteLine("AdMobID: " + AppIDs.AdMobID);
        Console.WriteLine("ChartBoostID: " + AppIDs.ChartBoostID);
        Console.WriteLine("CrossPromoID: " + AppIDs.CrossPromoID);

        string path = Path.Combine(Path.GetTempPath(), "example-settings.json");
        // The file is removed first because create_file refuses a path that already exists, so a
        // second run would otherwise fail.
        System.IO.File.Delete(path);
        GCJsonFile settings = new GCJsonFile();
        settings.create_file(path, true, "example-key");
        settings.set_setting("high_score", 1200);
        settings.save_file();
        // The same key must be passed again when loading, since load_file fails with a different
        // key.
        GCJsonFile reloaded = new GCJsonFile(path, true, "example-key");
        // The 0 is the fallback that get_setting returns when the key is missing.
        Console.WriteLine("high_score read back: " + reloaded.get_setting("high_score", 0));
        // The file holds encrypted text, so the setting's name does not appear in it.
        Console.WriteLine("file holds: " + System.IO.File.ReadAllText(path));

        Application.platform = RuntimePlatform.Android;
        LocalNotificationAndroid due = new LocalNotificationAndroid();
        due.fireDate = DateTime.Now;
        due.alertTitle = "Daily bonus";
        due.alertBody = "Your coins are waiting";
        due.userInfo = new Hashtable();
        due.userInfo["coins"] = 50;
        LocalNotificationAndroid later = new LocalNotificationAndroid();
        later.fireDate = DateTime.Now.AddHours(1);
        LocalNotificationsAndroid.ScheduleLocalNotification(due);
        LocalNotificationsAndroid.ScheduleLocalNotification(later);
        // Only `due` is received, because its fireDate has already passed; `later` stays
        // scheduled.
        LocalNotificationAndroid[] received = LocalNotificationsAndroid.GetAllRecievedLocalNotifications();
        Console.WriteLine("received: " + received.Length + ", first: " + received[0].alertTitle + " / " + received[0].alertBody + " / coins " + received[0].userInfo["coins"]);
        // Cancelling drops `later` from the schedule and clearing empties the received list, so
        // the next line prints 0.
        LocalNotificationsAndroid.CancelAllLocalNotifications();
        LocalNotificationsAndroid.ClearLocalNotifications();
        Console.WriteLine("received after cancelling and clearing all: " + LocalNotificationsAndroid.GetAllRecievedLocalNotifications().Length);

        JavaVM.AttachCurrentThread();
        // GetEnv returns 0 while this thread is attached and -2 once it has been detached.
        Console.WriteLine("GetEnv attached: " + JavaVM.GetEnv(0x00010006));
        JavaVM.DetachCurrentThread();
        Console.WriteLine("GetEnv detached: " + JavaVM.GetEnv(0x00010006));
    }
}
