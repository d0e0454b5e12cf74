/*
 * Checks GCLogging's level filter, printing of nested hashtables and their key lists, ByteArray's
 * written bytes, and epoch timestamps in UTC seconds.
 */
using System;
using System.Collections;
using System.IO;
using RenleRia.Utility;
using Xunit;

public class UtilityTests
{
    [Fact]
    public void logging_prints_only_up_to_its_level()
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // Console output is captured so the printed log lines can be compared; the finally block
        // restores the console and the shared log level.
        Console.SetOut(output);
        try
        {
            // At Error_Warning, the critical and warning messages print and the debug one does
            // not; at Off, even the general message is dropped.
            GCLogging.LogLevel = GCLogging.Levels.Error_Warning;
            GCLogging.log_critical("a");
            GCLogging.log_warning("b");
            GCLogging.log_debug("c");
            GCLogging.LogLevel = GCLogging.Levels.Off;
            GCLogging.log_general("d");
        }
        finally
        {
            Console.SetOut(console);
            GCLogging.LogLevel = GCLogging.Levels.General_Critical;
        }

        // Carriage returns are removed so the expected text matches on systems that end lines with
        // "\r\n".
        Assert.Equal("CRITICAL: a\nWARNING: b\n", output.ToString().Replace("\r", ""));
    }

    [Fact]
    public void hashtable_utils_print_nested_tables_and_list_keys()
    {
        Hashtable inner = new Hashtable();
        inner["b"] = null;
        Hashtable table = new Hashtable();
        table["a"] = inner;

        // A null value prints as "(null)", and the inner table prints inline inside the outer one.
        Assert.Equal("HashTable contents: {a : {b : (null)\n}, }", HashtableUtils.print_hashtable(table));
        Assert.Equal(new string[] { "a" }, HashtableUtils.get_keys_string_array(table));
    }

    [Fact]
    public void byte_array_gives_back_what_was_written()
    {
        ByteArray bytes = new ByteArray();
        bytes.writeByte(7);
        bytes.writeByte(255);

        Assert.Equal(new byte[] { 7, 255 }, bytes.GetAllBytes());
    }

    [Fact]
    public void epoch_timestamps_are_utc_seconds()
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        Assert.InRange(long.Parse(DateTimeUtils.get_epoch_utc_timestamp()), now - 1, now + 1);
        // The double can carry a fraction past the whole second, so its upper bound is one second
        // wider.
        Assert.InRange(DateTimeUtils.get_epoch_utc_timestamp_double(), now - 1, now + 2);
    }
}
