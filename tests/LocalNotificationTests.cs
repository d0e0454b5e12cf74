using System;
using System.Collections;
using Xunit;

public class LocalNotificationTests
{
    [Fact]
    public void notification_survives_its_json()
    {
        LocalNotificationAndroid notification = new LocalNotificationAndroid();
        notification.fireDate = new DateTime(2030, 5, 6, 7, 8, 9, 250, DateTimeKind.Utc);
        notification.tickerText = "ticker";
        notification.alertTitle = "title";
        notification.alertBody = "body";
        notification.userInfo = new Hashtable();
        notification.userInfo["level"] = 3;

        LocalNotificationAndroid copy = new LocalNotificationAndroid(notification.ToJson());

        Assert.Equal(notification.fireDate, copy.fireDate);
        Assert.Equal("ticker", copy.tickerText);
        Assert.Equal("title", copy.alertTitle);
        Assert.Equal("body", copy.alertBody);
        Assert.Equal(3, copy.userInfo["level"]);
    }
}
