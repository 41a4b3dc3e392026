/*
 * Lists each player's id, program file, install state, path and presets, then Napster's speeds;
 * launches and kills Spotify; then creates the internet audio feature on an engine built to allow
 * radio recording and fills its URL ignore list.
 */
using System;
using JalmeRia.MetaWebEx;
using MetaWebEx;

PlayerApp[] players = { new AmazonPlayerApp(), new DeezerPlayerApp(), new ItunesPlayerApp(), new NapsterPlayerApp(), new SpotifyPlayerApp(), new TidalPlayerApp() };
foreach (PlayerApp player in players)
{
    Console.WriteLine($"{player.Id}: {player.MainModuleName}, installed: {player.IsInstalled} {player.InstallPath}");
    foreach (RecordingQualityProfile profile in player.RecordingQualityProfiles)
    {
        Console.WriteLine($"  {profile.Id} {profile.Title}{(profile.IsDefault ? " (default)" : "")}");
    }
}
foreach (RecordingSpeed speed in players[3].RecordingSpeeds)
{
    Console.WriteLine($"Napster speed: {speed.Title}{(speed.IsDefault ? " (default)" : "")}");
}

var spotify = (SpotifyPlayerApp)players[4];
Console.WriteLine($"Spotify Launch: {spotify.Launch()}");
spotify.Kill();
// Kill has waited for each copy to exit, so Close finds no copy and returns true.
Console.WriteLine($"Spotify Kill: done, Close with none running: {spotify.Close()}");

var engine = new MetaWebExManaged(true);
var audio = (IInternetAudioFeature)FeatureBase.Create(Feature.InternetAudio, engine);
Console.WriteLine($"CheckRadioRip: {audio.CheckRadioRip()}");
// Each call gives back the same kept list, so both URLs appear below.
audio.GetUrlIgnoreList().Add("http://radio.example/ads");
audio.GetUrlIgnoreList().Add("http://radio.example/jingles");
Console.WriteLine($"Ignored URLs: {string.Join(", ", audio.GetUrlIgnoreList())}");
