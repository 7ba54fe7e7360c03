/*
 * Runs SolnoZa.exe under Mono with HOME set to a fresh temp folder holding indicator files, and
 * checks the exit code and the exact output. All four JT files, including one in a subfolder, must
 * be gone, while Other.ind stays. XDG_DATA_HOME is removed, so the data folder resolves under
 * HOME/.local/share.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class SolnoZaTests
{
    [Fact]
    public void DeletesTheOldIndicatorFilesAndKeepsOthers()
    {
        string home = Path.Combine(Path.GetTempPath(), "solnoza-" + Guid.NewGuid().ToString("N"));
        string folder = Path.Combine(home, ".local", "share", "TORLAFEN", "CustomIndicators");
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        string[] planted =
        {
            Path.Combine(folder, "JT_V5_DepthSales_Live.ind"),
            Path.Combine(folder, "JT_V5_DepthSales.ind"),
            Path.Combine(folder, "JT_v5_STape.ind"),
            Path.Combine(folder, "sub", "JT_v5_RTape.ind"),
        };
        string kept = Path.Combine(folder, "Other.ind");
        foreach (string file in planted)
            File.WriteAllText(file, "x");
        File.WriteAllText(kept, "x");

        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SolnoZa.exe") + "\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };
        start.EnvironmentVariables["HOME"] = home;
        start.EnvironmentVariables.Remove("XDG_DATA_HOME");
        // MONO_IOMAP=all lets Mono match paths without regard to case, so files spelled JT_V5 and
        // JT_v5 are both found.
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process process = Process.Start(start))
        {
            // Output is read to its end before WaitForExit, so a full pipe cannot stall the child
            // process.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
            Assert.Equal("Deleting old files", output);
        }

        foreach (string file in planted)
            Assert.False(File.Exists(file), file);
        Assert.True(File.Exists(kept));
        // The whole temp home is removed at the end.
        Directory.Delete(home, true);
    }
}
