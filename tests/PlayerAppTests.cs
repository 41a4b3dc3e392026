/*
 * Tests the player classes against fake players under a stubs/players folder, which APPDATA and
 * LOCALAPPDATA are pointed at before each test. xUnit builds a new instance for each test and
 * disposes it afterwards, so every test starts with the variables set and ends with any Spotify
 * and Amazon copies killed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using MetaWebEx;
using Xunit;

public class PlayerAppTests : IDisposable
{
    /// <summary>
    /// Resolved from the test binary folder, so it depends on the build output layout.
    /// </summary>
    private static readonly string Players = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs/players"));

    public PlayerAppTests()
    {
        // Amazon, Deezer, Spotify and Tidal default folders begin with these variables, which are
        // expanded only at lookup, so setting them here redirects those players.
        Environment.SetEnvironmentVariable("APPDATA", Players);
        Environment.SetEnvironmentVariable("LOCALAPPDATA", Players);
    }

    public void Dispose()
    {
        new SpotifyPlayerApp().Kill();
        new AmazonPlayerApp().Kill();
    }

    /// <summary>
    /// Process ids, so a test can tell a new copy from an old one.
    /// </summary>
    private static int[] Running(string name)
    {
        return Array.ConvertAll(Process.GetProcessesByName(name), process => process.Id);
    }

    /// <summary>
    /// Gives the tests a call to Restart through a subclass.
    /// </summary>
    private class RestartableSpotify : SpotifyPlayerApp
    {
        public bool CallRestart() => this.Restart();
    }

    [Fact]
    public void NapsterDescribesItselfWithPresetsAndSpeeds()
    {
        var napster = new NapsterPlayerApp();

        Assert.Equal(PlayerAppId.Napster, napster.Id);
        Assert.Equal("Napster.exe", napster.MainModuleName);
        Assert.Equal(1, napster.MaxAllowedInstances);
        // Napster's first three presets in order; the default is the middle one, AAC_192.
        Assert.Equal(new[] { "AAC_096", "AAC_192", "AAC_320" }, Array.ConvertAll(new[] { 0, 1, 2 }, i => napster.RecordingQualityProfiles[i].Id));
        Assert.True(napster.RecordingQualityProfiles[1].IsDefault);
        Assert.Equal(2, napster.RecordingSpeeds.Count);
    }

    [Fact]
    public void OnlyPlayersWhoseFolderHoldsTheProgramAreInstalledAndLaunched()
    {
        var amazon = new AmazonPlayerApp();
        var spotify = new SpotifyPlayerApp();

        // IsInstalled is read right after construction, so the constructors must already look for
        // the installation.
        Assert.True(amazon.IsInstalled);
        // The expanded default folder: LOCALAPPDATA, set to Players, joined with "Amazon Music".
        Assert.Equal(Path.Combine(Players, "Amazon Music"), amazon.InstallPath);
        Assert.True(spotify.IsInstalled);
        Assert.False(new DeezerPlayerApp().IsInstalled);
        Assert.False(new ItunesPlayerApp().Launch());
        Assert.False(new TidalPlayerApp().Launch());
    }

    [Fact]
    public void PlayersWithTheirOwnInitializeFindTheirInstallation()
    {
        // Creates only the three program files these players look for, in a temporary root that
        // LOCALAPPDATA and ProgramFiles then both point at.
        string root = Directory.CreateTempSubdirectory().FullName;
        string programFiles = Environment.GetEnvironmentVariable("ProgramFiles");
        foreach (string file in new[] { "Programs/deezer-desktop/Deezer.exe", "iTunes/iTunes.exe", "Napster/Napster.exe" })
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, file)));
            File.WriteAllText(Path.Combine(root, file), "");
        }
        // LOCALAPPDATA needs no restore, as the constructor sets it again before each test;
        // ProgramFiles is restored in finally.
        Environment.SetEnvironmentVariable("LOCALAPPDATA", root);
        Environment.SetEnvironmentVariable("ProgramFiles", root);
        try
        {
            Assert.True(new DeezerPlayerApp().IsInstalled);
            Assert.True(new ItunesPlayerApp().IsInstalled);
            Assert.Equal(Path.Combine(root, "Napster"), new NapsterPlayerApp().InstallPath);
        }
        finally
        {
            Environment.SetEnvironmentVariable("ProgramFiles", programFiles);
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void LaunchStartsACopyThatKillEnds()
    {
        var amazon = new AmazonPlayerApp();

        // One copy runs until Kill, which waits for it to exit before the empty check.
        Assert.True(amazon.Launch());
        Assert.Single(Running("Amazon Music.exe"));
        amazon.Kill();
        Assert.Empty(Running("Amazon Music.exe"));
    }

    [Fact]
    public void CloseIsTrueWithNoCopyAndFalseForACopyWithoutAWindow()
    {
        var spotify = new SpotifyPlayerApp();
        // With no copy running, the loop in Close never runs and the result stays true.
        Assert.True(spotify.Close());

        spotify.Launch();

        // The fake Spotify has no main window, so CloseMainWindow gives false and the copy keeps
        // running.
        Assert.False(spotify.Close());
        Assert.Single(Running("Spotify.exe"));
    }

    [Fact]
    public void RestartKillsACopyThatWillNotCloseAndStartsANewOne()
    {
        var spotify = new RestartableSpotify();
        spotify.Launch();
        int[] before = Running("Spotify.exe");

        // Restart gives false here, yet a different copy runs afterwards: the old copy would not
        // close, so it was killed and a new one started.
        Assert.False(spotify.CallRestart());

        int[] after = Running("Spotify.exe");
        Assert.Single(after);
        Assert.NotEqual(before[0], after[0]);
    }
}
