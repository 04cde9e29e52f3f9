/*
 * Drives the game's scenes end to end through a Host, which loads scenes, runs text commands such
 * as "click …", "set …" and "wait …", and advances one Step at a time. The tests check the results
 * through on-screen Text components found by name and through PlayerPrefs. Each test instance gets
 * a fresh temporary PlayerPrefs file, named in the constructor and deleted in Dispose. Until,
 * NextGrid, Play and StartRound build on one another to wait for conditions and to start a round
 * in a given mode. Many assertions bound how many Steps an event takes.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test plays the scenes through the host, as a player would, with its own PlayerPrefs file.
public class GameTests : IDisposable
{
    /// <summary>
    /// These are the suffixes of the nine grid cells, each read from the Text named "button" +
    /// suffix + "text". This order fixes the order of Grid's string and which cell First picks.
    /// </summary>
    static readonly string[] Cells = { "TL", "TM", "TR", "ML", "MM", "MR", "BL", "BM", "BR" };
    readonly string prefs = Path.GetTempFileName();
    readonly Host host = new Host();

    /// <summary>
    /// The variable is set in the constructor, so it names this instance's file before any test
    /// body touches PlayerPrefs.
    /// </summary>
    public GameTests() => Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);

    public void Dispose() => File.Delete(prefs);

    /// <summary>
    /// The null-conditional returns null when no object has that name, which lets callers wait for
    /// an object to disappear.
    /// </summary>
    static Text TextOf(string name) => GameObject.Find(name)?.GetComponent<Text>();

    /// <summary>
    /// Two snapshots differ when any cell's label changes, which is how NextGrid detects a new
    /// grid.
    /// </summary>
    static string Grid() => string.Join(",", Cells.Select(c => TextOf("button" + c + "text").text));

    /// <summary>
    /// First throws if no label matches the target. When several match, as in "# &amp; Color", it
    /// takes the earliest in Cells order whatever the colour.
    /// </summary>
    static string RightCell() => Cells.First(c => TextOf("button" + c + "text").text == TextOf("buttonTargetText").text);

    static string WrongCell() => Cells.First(c => TextOf("button" + c + "text").text != TextOf("buttonTargetText").text);

    /// <summary>
    /// The condition is checked before each Step, so a condition that already holds returns 0. The
    /// result counts the Steps taken.
    /// </summary>
    int Until(Func<bool> done)
    {
        int steps = 0;
        while (!done())
        {
            // The test fails when the count reaches 10000, so at most 9999 Steps run.
            Assert.True(++steps < 10000, "never happened");
            host.Step();
        }
        return steps;
    }

    int NextGrid()
    {
        // The snapshot is taken before any Step, and the result is the number of Steps until the
        // labels differ from it.
        var grid = Grid();
        return Until(() => Grid() != grid);
    }

    ButtonZoneFromGamePlay Play(string mode)
    {
        // The mode is stored before the scene loads, and the test that follows expects modeText to
        // show it.
        PlayerPrefs.SetString("MyMode", mode);
        host.Load("gameplay");
        return StartRound();
    }

    // Clicks Start and runs the 3-2-1 countdown until the grid is in play.
    ButtonZoneFromGamePlay StartRound()
    {
        // The script is captured before the Start click so its counters can be read after the
        // scene changes.
        var game = (ButtonZoneFromGamePlay)host.script;
        host.Run("click StartButtonClickMethod");
        foreach (var count in new[] { "3", "2", "1" })
        {
            // Each count is awaited in order. The Text may not exist yet, hence the "?.".
            Until(() => TextOf("countDownText")?.text == count);
        }
        // The countdown is over once its Text object is gone, and one more Step follows before the
        // round is handed back.
        Until(() => TextOf("countDownText") == null);
        host.Step();
        return game;
    }

    void Tap(string cell) => host.Run("click touchButton button" + cell);

    [Fact]
    public void RoundOfGameplay()
    {
        var game = Play("Easy");
        // PlaysRemaining defaults to 6, and starting one round leaves 5.
        Assert.Equal(5, PlayerPrefs.GetInt("PlaysRemaining", 6));
        Assert.Equal("MODE: Easy", TextOf("modeText").text);

        Tap(RightCell());
        Assert.Equal("TAPS: 1", TextOf("buttonPressedText").text);
        // After a right tap the next grid arrives within 87 to 89 Steps.
        Assert.InRange(NextGrid(), 87, 89);
        Tap(WrongCell());
        Assert.Equal("STRIKES: 1", TextOf("buttonPressedTextStrike").text);
        NextGrid();
        NextGrid();
        Assert.Equal("STRIKES: 2", TextOf("buttonPressedTextStrike").text);

        Until(() => host.scene != "gameplay");
        Assert.Equal("_game_ended", host.scene);
        // Easy ends at 5 strikes, and its best of 1 matches the single right tap.
        Assert.Equal(5, game.numberOfStrikes);
        Assert.Equal(1, PlayerPrefs.GetInt("HighScoreEasy", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("finishedTaps", 0));
    }

    [Fact]
    public void ModePickedInTheMenuIsTheModePlayedAndEnded()
    {
        host.Load("_scene_1");
        // Unreal is absent in a freshly loaded menu, present after returning via
        // changeModeWasClicked, and absent again on a new Load.
        Assert.Null(GameObject.Find("Unreal"));
        host.Run("click playWasClicked");
        host.Run("click modeWasClicked Unreal");
        Assert.Equal("tutorial", host.scene);
        host.Run("click reply yes");
        Assert.Equal("gameplay", host.scene);
        Assert.Equal("MODE: Unreal", TextOf("modeText").text);

        StartRound();
        // With no taps, an Unreal round ends within 49 to 51 Steps.
        Assert.InRange(Until(() => host.scene != "gameplay"), 49, 51);
        Assert.Equal("This is a tough mode, no strikes!", TextOf("Message").text);

        host.Run("click changeModeWasClicked");
        Assert.Equal("_scene_1", host.scene);
        Assert.NotNull(GameObject.Find("Unreal"));
        host.Load("_scene_1");
        Assert.Null(GameObject.Find("Unreal"));
    }

    [Fact]
    public void GameEndedShowsTapsBestMessageAndPlaysLeft()
    {
        Play("Bonkers");
        Tap(RightCell());
        Until(() => host.scene != "gameplay");
        Assert.Equal("Correct Taps: 1", TextOf("Last Play").text);
        Assert.Equal("Personal Best: 1", TextOf("Personal Best").text);
        Assert.StartsWith("Remember 3 strikes and you are out", TextOf("Message").text);
        Assert.Equal("Plays Remaining: 5", TextOf("PlaysRemaining").text);
        host.Run("click playAgainWasClicked");
        Assert.Equal("gameplay", host.scene);
    }

    [Fact]
    public void StartAtNoPlaysLeftGoesToGetPlays()
    {
        // Six starts use up the default 6 plays, so the seventh start goes to _get_plays and
        // leaves 0.
        for (int plays = 6; plays > 0; plays--)
        {
            host.Load("gameplay");
            host.Run("click StartButtonClickMethod");
            Assert.Equal("gameplay", host.scene);
        }
        host.Load("gameplay");
        host.Run("click StartButtonClickMethod");
        Assert.Equal("_get_plays", host.scene);
        Assert.Equal(0, PlayerPrefs.GetInt("PlaysRemaining", 6));
    }

    [Fact]
    public void TutorialAnswerLeadsToGameplay()
    {
        host.Load("tutorial");
        host.Run("click reply no");
        Assert.Equal("no", PlayerPrefs.GetString("tutorialNeed", ""));
        Assert.Equal("gameplay", host.scene);
    }

    [Fact]
    public void SupportFadesInMusicOpensAddressesAndGoesHome()
    {
        host.Load("support");
        var music = GameObject.Find("_audio2").GetComponent<AudioSource>();
        var start = music.volume;
        host.Run("wait 1");
        // The music volume has risen after one waited second.
        Assert.True(music.volume > start);
        host.Run("click moreAppsByTeldevik");
        // Each link click is checked against the address last recorded in Application.openedURL.
        Assert.Equal("http://play.google.com/store/apps/developer?id=TeldeVik", Application.openedURL);
        host.Run("click musicBySouthman");
        Assert.Equal("http://www.musicstudio.example", Application.openedURL);
        host.Run("click goHome");
        Assert.Equal("_scene_1", host.scene);
    }

    [Fact]
    public void StatsShowPersonalBests()
    {
        PlayerPrefs.SetInt("HighScoreBonkers", 4);
        PlayerPrefs.SetInt("HighScoreKid", 75);
        host.Load("stats");
        Assert.Equal("bonkers: 4 taps", TextOf("tbonkers").text);
        // Kid bests are times: 75 is shown as 1 min (60) plus 15 secs. A mode with no stored best
        // shows 0 taps.
        Assert.Equal("kid: 1 mins 15 secs", TextOf("tkid").text);
        Assert.Equal("Easy: 0 taps", TextOf("teasy").text);
        host.Run("click HomeWasClicked");
        Assert.Equal("_scene_1", host.scene);
    }

    [Fact]
    public void SyncedNameShowsOnThePickedModesLeaderboard()
    {
        host.Load("stats");
        host.Run("click Leaderboardswasclicked");
        Assert.Equal("Create Username", TextOf("changeText").text);
        host.Run("set InputField sam");
        host.Run("click verifyWasClicked");
        // Once the name is verified, the greeting replaces the "Create Username" prompt.
        Assert.Equal("Welcom back sam", TextOf("changeText").text);
        host.Run("click syncWasClicked");

        host.Run("set Dropdown 4");
        // The wait lets the list rebuild after the Dropdown changes.
        host.Run("wait 0.04");
        var content = GameObject.Find("Content").transform;
        // Each row under Content is one Text holding a user name.
        Assert.Equal(new[] { "sam" }, content.children.Select(row => row.gameObject.GetComponent<Text>().text));
        host.Run("set Dropdown 0");
        host.Run("wait 0.04");
        Assert.Single(content.children);
    }

    [Theory]
    [InlineData("Very Easy", 5)]
    [InlineData("Easy", 5)]
    [InlineData("Normal", 3)]
    [InlineData("Hard", 3)]
    [InlineData("Very Hard", 2)]
    [InlineData("Marathon", 5)]
    [InlineData("Sporadic", 3)]
    [InlineData("Unreal", 1)]
    [InlineData("Bonkers", 3)]
    [InlineData("Static", 3)]
    [InlineData("# & Color", 5)]
    public void MissedStepsEndTheRoundAtTheModesStrikeLimit(string mode, int limit)
    {
        var game = Play(mode);
        // With no taps, the round runs until strikes reach exactly the mode's limit.
        Until(() => host.scene != "gameplay");
        Assert.Equal("_game_ended", host.scene);
        Assert.Equal(limit, game.numberOfStrikes);
    }

    [Fact]
    public void KidModeHasNoStrikesEndsAtThirtyTapsAndIsScoredBySeconds()
    {
        var game = Play("Kid");
        host.Run("wait 3");
        // A wrong tap in Kid mode adds no strike.
        Tap(WrongCell());
        Assert.Equal(0, game.numberOfStrikes);
        for (int taps = 0; taps < 31; taps++)
        {
            Tap(RightCell());
        }
        // The 3 waited seconds put the time at 3 to 5. That time is stored both as finishedTaps
        // and as the Kid best, and it is shown through getTime.
        Assert.InRange(Until(() => host.scene != "gameplay"), 0, 51);
        int seconds = PlayerPrefs.GetInt("finishedTaps", 0);
        Assert.InRange(seconds, 3, 5);
        Assert.Equal(seconds, PlayerPrefs.GetInt("HighScoreKid", 0));
        Assert.Equal("Last Time: " + ButtonZoneFromGamePlay.getTime(seconds), TextOf("Last Play").text);
    }

    [Fact]
    public void NumberAndColorCountsOnlyTheCellMatchingNumberAndColour()
    {
        var game = Play("# & Color");
        var target = TextOf("buttonTargetText");
        var sameNumber = Cells.Where(c => TextOf("button" + c + "text").text == target.text).ToList();
        // Three cells share the target number, and exactly one of them also has the target colour.
        Assert.Equal(3, sameNumber.Count);
        Tap(sameNumber.Single(c => TextOf("button" + c + "text").color == target.color));
        Assert.Equal(1, game.numberOfCorrectClicks);

        NextGrid();
        // A cell with the right number but the wrong colour counts as a strike and leaves the
        // correct count unchanged.
        Tap(Cells.First(c => TextOf("button" + c + "text").text == target.text && TextOf("button" + c + "text").color != target.color));
        Assert.Equal(1, game.numberOfStrikes);
        Assert.Equal(1, game.numberOfCorrectClicks);
    }

    [Theory]
    [InlineData("Marathon")]
    [InlineData("Static")]
    public void TenRightTapsInARowSpeedUpMarathonAndStatic(string mode)
    {
        Play(mode);
        var music = GameObject.Find("_audio").GetComponent<AudioSource>();
        for (int taps = 1; taps <= 10; taps++)
        {
            // During the first ten right taps the pitch stays at 0.9 and each grid lasts 99 to 101
            // Steps.
            Assert.Equal(0.9f, music.pitch, 3);
            Tap(RightCell());
            Assert.InRange(NextGrid(), 99, 101);
        }
        // After ten in a row the pitch rises to 0.95 and grids shorten to 87 to 89 Steps.
        Assert.Equal(0.95f, music.pitch, 3);
        Assert.InRange(NextGrid(), 87, 89);
    }
}
