/*
 * Checks GCJsonFile in both plain and encrypted mode: create, set, save, then reload with a new
 * instance. It also checks that a cleared key stays gone after a save, and which paths each call
 * refuses.
 */
using System;
using System.IO;
using RenleRia.File;
using Xunit;

public class GCJsonFileTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own random path, which
    /// Dispose deletes.
    /// </summary>
    string m_path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

    public void Dispose()
    {
        System.IO.File.Delete(m_path);
    }

    [Fact]
    public void plain_file_keeps_settings()
    {
        GCJsonFile file = new GCJsonFile();
        Assert.True(file.create_file(m_path));
        file.set_setting("name", "player");
        file.set_setting("score", 12);
        Assert.True(file.save_file());

        GCJsonFile loaded = new GCJsonFile(m_path);
        Assert.Equal("player", loaded.get_setting("name", null));
        // A whole number comes back as the int 12 after the round trip through JSON.
        Assert.Equal(12, loaded.get_setting("score", null));
        Assert.Equal("none", loaded.get_setting("missing", "none"));
    }

    [Fact]
    public void encrypted_file_needs_its_key()
    {
        GCJsonFile file = new GCJsonFile();
        Assert.True(file.create_file(m_path, true, "secret"));
        file.set_setting("score", 12);
        Assert.True(file.save_file());

        // The saved text is encrypted, so the key name "score" does not show in it.
        Assert.DoesNotContain("score", System.IO.File.ReadAllText(m_path));
        Assert.Equal(12, new GCJsonFile(m_path, true, "secret").get_setting("score", null));
        GCJsonFile other = new GCJsonFile();
        // A wrong key makes load_file return false, and the same instance can still load with the
        // right key afterwards.
        Assert.False(other.load_file(m_path, true, "wrong"));
        Assert.True(other.load_file(m_path, true, "secret"));
    }

    [Fact]
    public void cleared_setting_stays_cleared_after_saving()
    {
        GCJsonFile file = new GCJsonFile();
        file.create_file(m_path);
        file.set_setting("a", 1);
        file.save_file();
        file.clear_setting("a");
        file.save_file();
        file.load_file(m_path);

        // Clearing followed by saving removes the key from the file itself, not just from memory.
        Assert.Null(file.get_setting("a", null));
    }

    [Fact]
    public void existing_or_missing_paths_are_refused()
    {
        GCJsonFile file = new GCJsonFile();
        // Loading a missing file fails; creating over an existing file fails, and so does
        // save_file_as.
        Assert.False(file.load_file(m_path));
        Assert.True(file.create_file(m_path));
        Assert.False(file.create_file(m_path));
        Assert.False(file.save_file_as(m_path));
    }
}
