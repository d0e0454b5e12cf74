using System;
using System.IO;
using RenleRia.File;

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
        System.IO.File.Delete(path);
        GCJsonFile settings = new GCJsonFile();
        settings.create_file(path, true, "example-key");
        settings.set_setting("high_score", 1200);
        settings.save_file();
        GCJsonFile reloaded = new GCJsonFile(path, true, "example-key");
        Console.WriteLine("high_score read back: " + reloaded.get_setting("high_score", 0));
        Console.WriteLine("file holds: " + System.IO.File.ReadAllText(path));
    }
}
