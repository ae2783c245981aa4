/*
 * Drives Program's Load and Type the way a player would, then checks the returned screen line, the
 * active scene, Time.timeScale, the quit flag and the text written to the console. PlayerPrefs,
 * the environment, the console and Program's fields are all static and shared, so the tests run
 * one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scripts run through the start's own scene set-up and frames, each test from cleared PlayerPrefs.
public class GameTests
{
    /// <summary>
    /// Holds everything written to the console, including log lines, so a test can search all of
    /// its own output.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        // Each test starts with a signed-in player unless it sets or clears this name itself.
        Environment.SetEnvironmentVariable("PLAY_GAMES_PLAYER", "Tess");
        // A new writer for each test keeps output from an earlier test out of the assertions.
        Console.SetOut(output);
    }

    [Fact]
    public void MainMenuOpensWithBestScorePlayerAndMusicOn()
    {
        PlayerPrefs.SetInt("HighScore", 35);
        Assert.Equal("MainMenu: high score 35, player Tess, music ON button, muted False", Program.Load("MainMenu"));
        Program.Type("LeaderBoardButton");
        // The platform keeps the highest score reported per player and board, so 35 shows that the
        // menu reported the stored high score.
        Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: Tess 35", output.ToString());
    }

    [Theory]
    [InlineData(12, "YOUR_ACHIEVEMENT_ID_BILL_GATES")]
    [InlineData(30, "YOUR_ACHIEVEMENT_ID_GALILEO_GALILEI")]
    [InlineData(80, "YOUR_ACHIEVEMENT_ID_STEPHEN_HAWKING")]
    [InlineData(150, "YOUR_ACHIEVEMENT_ID_ALBERT_EINSTEIN")]
    [InlineData(200, "YOUR_ACHIEVEMENT_ID_HIGHEST_IQ")]
    public void OpeningUnlocksTheAchievementOfTheScoreBand(int best, string achievement)
    {
        // The platform's unlocked list lasts for the whole run, so a new player name for each case
        // keeps earlier unlocks out of the list.
        Environment.SetEnvironmentVariable("PLAY_GAMES_PLAYER", "Player" + best);
        PlayerPrefs.SetInt("HighScore", best);
        Program.Load("MainMenu");
        Program.Type("AchivmentsButton");
        // The exact bracketed list means each score band unlocks exactly one achievement.
        Assert.Contains("Achievements unlocked: [" + achievement + "]", output.ToString());
    }

    /// <summary>
    /// A best of 9 gives scene "1" and 10 gives "2", so 10 is the first score of the second band.
    /// </summary>
    [Theory]
    [InlineData("ButtonStartGame", 9, "1")]
    [InlineData("ButtonStartGame", 10, "2")]
    [InlineData("ButtonStartGame", 30, "3")]
    [InlineData("ButtonStartGame", 60, "4")]
    [InlineData("ButtonStartGame", 100, "5")]
    [InlineData("ButtonStartGame", 150, "6")]
    [InlineData("ButtonStartGame", 200, "7")]
    [InlineData("LevelButton", 200, "Level")]
    public void StartLoadsTheLevelForTheBestScoreAndDestroysTheBanner(string button, int best, string scene)
    {
        PlayerPrefs.SetInt("HighScore", best);
        Program.Load("MainMenu");
        Program.Type(button);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
        Assert.Contains("Banner YOUR_BANNER_AD_UNIT_ID destroyed", output.ToString());
    }

    [Fact]
    public void MusicChoiceIsShownAndKeptAcrossStarts()
    {
        Program.Load("MainMenu");
        // Pressing MusicON hides the ON button and mutes the music.
        Assert.EndsWith("music OFF button, muted True", Program.Type("MusicON"));
        // Reloading keeps the muted state because the choice was saved in PlayerPrefs.
        Assert.EndsWith("music OFF button, muted True", Program.Load("MainMenu"));
        Assert.EndsWith("music ON button, muted False", Program.Type("MusicOF"));
    }

    [Fact]
    public void GooglePlayButtonsWorkOnceAPlayerIsSignedIn()
    {
        // With no player name, Authenticate reports failure.
        Environment.SetEnvironmentVariable("PLAY_GAMES_PLAYER", null);
        Assert.Contains("player X,", Program.Load("MainMenu"));
        Program.Type("LeaderBoardButton");
        Program.Type("AchivmentsButton");
        Assert.Contains("Logging in; Failed", output.ToString());
        Assert.DoesNotContain("Leaderboard", output.ToString());
        Assert.DoesNotContain("Achievements", output.ToString());

        Environment.SetEnvironmentVariable("PLAY_GAMES_PLAYER", "Ann");
        // GooglePlayButton signs in again and shows the new name.
        Assert.Contains("player Ann,", Program.Type("GooglePlayButton"));
        Program.Type("LeaderBoardButton");
        Program.Type("AchivmentsButton");
        Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: Ann", output.ToString());
        Assert.Contains("Achievements unlocked: [", output.ToString());
    }

    [Theory]
    [InlineData("MoveToLevel_2", "2")]
    [InlineData("MoveToLevel_3", "3")]
    [InlineData("MoveToLevel_4", "4")]
    [InlineData("MoveToLevel_5", "5")]
    [InlineData("MoveToLevel_6", "6")]
    [InlineData("MoveToLevel_7", "7")]
    [InlineData("MoveToMainMenu", "MainMenu")]
    [InlineData("BackWin", "MainMenu")]
    [InlineData("ButtonRestart", "Level")]
    public void PanelButtonsLoadTheirScene(string button, string scene)
    {
        Program.Load("MainMenu");
        Program.Load("Level");
        // The old panel is kept so the test can check that the loaded scene built a new one.
        var panel = Program.script;
        // Paused time must be set back to 1 by every one of these buttons.
        Time.timeScale = 0;
        Program.Type(button);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
        Assert.NotSame(panel, Program.script);
        Assert.Equal(1, Time.timeScale);
    }

    [Theory]
    [InlineData("MainMenu", "ExitButton")]
    [InlineData("MainMenu", "Escape")]
    [InlineData("Level", "ButtonExit")]
    public void ExitButtonsAndTheBackKeyQuit(string scene, string button)
    {
        Program.Load(scene);
        Program.Type(button);
        // Program sets quit from its Application.quitting handler.
        Assert.True(Program.quit);
    }

    [Fact]
    public void PushTokenAndMessagesAreLogged()
    {
        Program.Load("MainMenu");
        Program.Type("message alice");
        // The token comes from Guid format "N", which is 32 lowercase hex digits.
        Assert.Matches("Received Registration Token: [0-9a-f]{32}", output.ToString());
        Assert.Contains("Received a new message from: alice", output.ToString());
    }
}
