/*
 * Plays each job of the game as a player would, through the handlers that Scenes wires up, and
 * advances time with Engine.Step. Each test then checks what is visible: activeSelf, texts,
 * PlayerPrefs, Time.timeScale and the console lines the ad stubs print. The constructor wipes the
 * prefs, seeds Random and loads the main menu. Tests that need a level jump straight to it with
 * Level, and a match begins only after levelstart is called. Because Engine, Time, PlayerPrefs and
 * the ad state are static, the tests must run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job of the game through the example's scenes, observed as a player would see it. Every
/// test starts on a first launch at the main menu.
/// </summary>
public class GameTests
{
    public GameTests()
    {
        // The prefs are wiped before the menu is built, so the Start methods of its scripts see no
        // team and no level lock, whether left by an earlier run or by an earlier test.
        PlayerPrefs.DeleteAll();
        // The fixed seed repeats the opponent draws and the run amounts between runs. The
        // assertions still check ranges rather than exact draws.
        UnityEngine.Random.InitState(2);
        Scenes.Start();
        // Step(0) runs each new script's Start without moving the clock.
        Engine.Step(0);
    }

    /// <summary>
    /// Loads a level directly, with no team or level chosen first. Step(0) runs the Start methods
    /// of the new level's scripts.
    /// </summary>
    static void Level(int level)
    {
        Application.LoadLevel(level);
        Engine.Step(0);
    }

    /// <summary>
    /// The finally block puts the console back even if the action throws. Without it, later tests
    /// would write into a discarded writer.
    /// </summary>
    static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// Unlike Program's Shows, this one has no null check, so it is used only on objects the scene
    /// always has.
    /// </summary>
    static bool Shows(Component shown)
    {
        return shown.gameObject.activeSelf;
    }

    static GameObject[] Balls()
    {
        // Finds only bowled copies, because the template ball also carries the tag.
        return GameObject.FindGameObjectsWithTag("bal").Where(b => b != Scenes.ball).ToArray();
    }

    static GameObject Bowl()
    {
        // The copy keeps the template's tag and collider, so Balls finds it and the scripts'
        // contact handlers treat it as a ball.
        return (GameObject)UnityEngine.Object.Instantiate(Scenes.ball, new Vector3(), Quaternion.identity);
    }

    static int Runs()
    {
        return int.Parse(Scenes.runs.text);
    }

    [Fact]
    public void PlayShowsTeamSelectionAndAnAd()
    {
        game_play play = Scenes.play;
        string output = Output(play.playit);

        Assert.True(play.selectionpanel.activeSelf);
        Assert.True(play.countries.activeSelf);
        Assert.False(play.playpanel.activeSelf);
        // The text matches the lines of both ad stubs, so either ad service passes.
        Assert.Contains("ad shown", output);
    }

    [Fact]
    public void TeamChoiceStoresTheTeamAndAMatchThenShowsLevels()
    {
        selectcountry select = Scenes.selectcountry;
        select.select(2);

        Assert.Equal(2, PlayerPrefs.GetInt("MyTeam"));
        // The first name is the chosen team and the rest are the opponents. Each opponent must be
        // one of the other three countries.
        string[] teams = PlayerPrefs.GetString("teams").Split(" VS ");
        Assert.Equal("Australia", teams[0]);
        Assert.All(teams.Skip(1), opponent => Assert.Contains(opponent, Scenes.countries.Where(c => c != "Australia")));
        Assert.True(select.selectlevelpanel.activeSelf);
        Assert.False(select.selectionpanel.activeSelf);
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(3, 3)]
    public void LevelButtonsOpenUpToLevelLock(int levelLock, int open)
    {
        PlayerPrefs.SetInt("levelLock", levelLock);
        // The menu is rebuilt so that the level manager's Start reads the lock just stored. For
        // example, a stored 0 is raised to 1, which leaves level 1 open.
        Scenes.Start();
        Engine.Step(0);

        Assert.Equal(open, PlayerPrefs.GetInt("levelLock"));
        Button[] buttons = Scenes.levelmanager.levelbuttons;
        // Open buttons keep no sprite, and locked ones show lock_image.
        Assert.All(buttons.Take(open), b => Assert.True(b.interactable && b.GetComponent<Image>().sprite == null));
        Assert.All(buttons.Skip(open), b => Assert.True(!b.interactable && b.GetComponent<Image>().sprite == Scenes.levelmanager.lock_image));
    }

    [Fact]
    public void LevelChoiceBuildsTheMatchFromMyTeamAndLoadsTheLevel()
    {
        PlayerPrefs.SetInt("MyTeam", 1);
        // select2 is given only the level. The team comes from the MyTeam pref stored just above.
        Scenes.menu.select2(3);

        Assert.StartsWith("Pakistan", PlayerPrefs.GetString("teams"));
        Assert.Equal(3, Application.loadedLevel);
        Assert.IsType<ballswing>(Scenes.bowler);
    }

    [Fact]
    public void LevelStartLetsTimeRunWithNoRuns()
    {
        Level(2);
        // Ten seconds pass before levelstart and no ball appears.
        Engine.Step(10);
        Assert.Empty(Balls());

        // Both counters are static and survive a level load. Setting them to 7 shows that
        // levelstart resets each of them to 0.
        destroyball.value = finalwin.value = 7;
        Scenes.resumeaftrout.levelstart();

        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, destroyball.value);
        Assert.Equal(0, finalwin.value);
        Assert.False(Scenes.resumeaftrout.startpanel.activeSelf);
        Assert.True(Scenes.resumeaftrout.cheer.isPlaying);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void BowlerBowlsTheCountDownToGameOver(int level)
    {
        Level(level);
        dynamic bowler = Scenes.bowler;
        Scenes.resumeaftrout.levelstart();
        // The order right, middle, left makes index minus one equal to the line's sign. For
        // example, an active middle run-up gives 1 - 1 = 0, which must match the sign of the
        // ball's vertical speed.
        GameObject[] runUp = { bowler.animbwlrit, bowler.animbwlmid, bowler.animbwllft };
        bool swingCue = false;
        // The test lets 3.1 seconds pass before the first ball and 1.3 seconds before each ball
        // after it.
        Engine.Step(3.1f);
        for (int left = 11; left >= 0; left--)
        {
            int line = Array.FindIndex(runUp, r => r.activeSelf) - 1;
            Assert.Single(runUp, r => r.activeSelf);
            swingCue |= line == 0 && (bowler.swnglimage.activeSelf || bowler.swngrimage.activeSelf);
            string output = Output(() => Engine.Step(1.3f));

            GameObject ball = Balls().Single();
            Assert.Equal(-12.2f, ball.transform.position.x);
            Vector3 velocity = ball.GetComponent<Rigidbody>().velocity;
            Assert.Contains(velocity.x, level == 4 ? new[] { 26f, 32f, 40f } : new[] { 26f });
            Assert.Equal(10, velocity.z);
            Assert.Equal(line, Math.Sign(velocity.y));
            if (level == 1)
            {
                Image[] thumbs = { bowler.thumb3, bowler.thumb2, bowler.thumb1 };
                // The thumbs are listed right, middle, left to line up with lines -1, 0 and 1.
                Assert.Equal(new[] { line == -1, line == 0, line == 1 }, thumbs.Select(Shows));
            }
            Assert.Equal(left.ToString(), Scenes.balls.text);
            // Only the twelfth ball, when the count reaches 0, ends the game: the game-over and
            // restart images show, time freezes and an ad is shown.
            Assert.Equal(left == 0, Shows(Scenes.resumeaftrout.gameover));
            Assert.Equal(left == 0, Shows(Scenes.wicketstrigger.restart));
            Assert.Equal(left == 0 ? 0 : 1, Time.timeScale);
            Assert.Equal(left == 0, output.Contains("ad shown"));
            // The ball is removed so that Balls().Single() finds only the next delivery.
            UnityEngine.Object.Destroy(ball);
        }
        Assert.True(swingCue || level != 1);
    }

    [Fact]
    public void LineButtonsHoldTheBatOnTheirLine()
    {
        Level(1);
        padle padle = Scenes.padle;
        var buttons = new (Action down, Action up, GameObject line)[]
        {
            (padle.onbtndownleft, padle.onbtnupleft, padle.leftbtn),
            (padle.onbtndownmid, padle.onbnupmid, padle.midbtn),
            (padle.onbtndownright, padle.onbtnupright, padle.rightbtn),
        };
        foreach (var button in buttons)
        {
            button.down();
            Assert.True(Scenes.bat.activeSelf);
            Assert.Equal(button.line.transform.position, padle.mainbat.position);
            button.up();
            Assert.False(Scenes.bat.activeSelf);
        }
    }

    [Theory]
    [InlineData(1, 0, 2)]
    [InlineData(4, 0, 5)]
    [InlineData(1, 4, 4)]
    public void HitsScoreRunsUpToTheWin(int level, int unlocked, int levelLock)
    {
        // A win raises the lock to level + 1 only past the lock's current value. Level 1 with lock
        // 0 gives 2, level 4 with lock 0 gives 5, and level 1 with lock 4 stays 4.
        PlayerPrefs.SetInt("levelLock", unlocked);
        Level(level);
        Scenes.resumeaftrout.levelstart();
        // A contact from a collider that is not a ball, here the pitch's own, scores nothing.
        Scenes.bat.SendMessage("OnCollisionEnter", new Collision(Scenes.pitch.AddComponent<Collider>()));
        Assert.Equal(0, Runs());

        destroyball hits = Scenes.bat.GetComponent<destroyball>();
        Image win = hits != null ? hits.next : Scenes.bat.GetComponent<finalwin>().finalvictory;
        string output = "";
        while (Runs() < 20)
        {
            Assert.False(Shows(win));
            int before = Runs();
            // Each hit adds 2 to 5 runs, so the loop ends somewhere between 20 and 24 runs.
            output = Output(() => Scenes.bat.SendMessage("OnCollisionEnter", new Collision(Bowl().GetComponent<Collider>())));
            Assert.InRange(Runs() - before, 2, 5);
        }

        Assert.Equal(levelLock, PlayerPrefs.GetInt("levelLock"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shows(win));
        // Level 4's finalwin has no you-win text, and only destroyball's win shows an ad.
        Assert.True(hits == null || Shows(hits.youwin));
        Assert.Equal(hits != null, output.Contains("ad shown"));
    }

    [Fact]
    public void BallsAtTheStumpsTakeWicketsUntilGameOver()
    {
        Level(2);
        wicketstrigger stumps = Scenes.wicketstrigger;
        Scenes.resumeaftrout.levelstart();
        // A collider that is not a ball takes no wicket.
        stumps.gameObject.SendMessage("OnTriggerEnter", Scenes.pitch.AddComponent<Collider>());
        Assert.Equal("0", stumps.score.text);

        for (int wickets = 1; wickets <= 3; wickets++)
        {
            GameObject ball = Bowl();
            string output = Output(() => stumps.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>()));

            Assert.Equal(wickets.ToString(), stumps.score.text);
            Assert.Empty(Balls());
            Assert.Equal(0, Time.timeScale);
            // With three wickets in hand, the first two show out and the third shows game over.
            Assert.Equal(wickets < 3, Shows(stumps.Out));
            Assert.Equal(wickets == 3, Shows(stumps.gameover));
            Assert.Equal(wickets == 3, output.Contains("ad shown"));
        }
    }

    [Fact]
    public void ResumeCountsDownOnRealTime()
    {
        Level(2);
        Scenes.resumeaftrout.levelstart();
        Scenes.wicketstrigger.gameObject.SendMessage("OnTriggerEnter", Bowl().GetComponent<Collider>());
        resumeaftrout match = Scenes.resumeaftrout;
        // One wicket is taken to show out, and then resume begins the countdown.
        match.resume();

        Assert.False(Shows(match.Out));
        foreach (string shown in new[] { "3", "2", "1" })
        {
            // Scaled time is frozen, so the countdown moves one number per second of unscaled
            // time, the clock Engine.Step gives coroutines.
            Assert.Equal(shown, match.countdown.text);
            Assert.Equal(0, Time.timeScale);
            Engine.Step(1);
        }
        Assert.False(Shows(match.countdown));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PauseFreezesTimeAndStopsTheCountdown()
    {
        Level(3);
        resumeaftrout match = Scenes.resumeaftrout;
        match.levelstart();
        match.resume();
        // After one second the countdown shows 2. The pause holds it there through the next five
        // seconds.
        Engine.Step(1);
        match.pause();

        Assert.True(match.pausepanel.activeSelf);
        Engine.Step(5);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("2", match.countdown.text);

        match.resumeforpause();
        Assert.False(match.pausepanel.activeSelf);
        // After resumeforpause, time stays frozen through two more seconds and runs again only
        // after the third.
        Engine.Step(2);
        Assert.Equal(0, Time.timeScale);
        Engine.Step(1);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RestartReloadsTheLevelAndLoadSceneTheMenu()
    {
        Level(2);
        MonoBehaviour bowler = Scenes.bowler;
        // The restart reloads the same build index, which builds a new bowler instance and leaves
        // time running.
        Scenes.resumeaftrout.restartfunc();

        Assert.Equal(2, Application.loadedLevel);
        Assert.NotSame(bowler, Scenes.bowler);
        Assert.Equal(1, Time.timeScale);

        Scenes.resumeaftrout.loadscene();
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void ContactsRemoveBallsBehindTheWicketAndPlaySounds()
    {
        Level(1);
        GameObject ball = Bowl();
        // Sending a collider that is not a ball behind the wicket leaves that object in place.
        Scenes.behind.SendMessage("OnTriggerEnter", Scenes.pitch.AddComponent<Collider>());
        Assert.Contains(Scenes.pitch, GameObject.FindGameObjectsWithTag("Untagged"));
        Scenes.behind.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
        Assert.Empty(Balls());

        // These contacts use the removed ball's collider, and both sounds still play.
        Scenes.pitch.SendMessage("OnCollisionEnter", new Collision(ball.GetComponent<Collider>()));
        Scenes.bat.SendMessage("OnCollisionEnter", new Collision(ball.GetComponent<Collider>()));
        Assert.True(Scenes.pitch.GetComponent<pitchsound>().pitch.isPlaying);
        Assert.True(Scenes.bat.GetComponent<batsound>().batsnd.isPlaying);
    }

    [Fact]
    public void AdsComeFromOneManagerAndFallBackToAdMob()
    {
        // The manager kept across the reload stays the instance, and the new menu's duplicate is
        // the one destroyed. The DoesNotContain check below shows that.
        AdsManager kept = AdsManager.instance;
        Scenes.Start();
        Engine.Step(0);
        Assert.Same(kept, AdsManager.instance);
        Assert.Same(kept.GetComponent<AdMob>(), AdsManager.adMob);
        Assert.DoesNotContain(Scenes.adsManager.gameObject, GameObject.FindGameObjectsWithTag("Untagged"));

        // With a game ID set, ShowAd goes to Unity Ads, while showAdds always goes to AdMob.
        Assert.Contains("Unity Ads: video ad shown", Output(AdsManager.ShowAd));
        Assert.Contains("Unity Ads: video ad shown", Output(Scenes.showAds.showUnityAds));
        Assert.Contains("AdMob: interstitial ad shown", Output(Scenes.showAds.showAdds));
        // The stub reports a rewarded view as finished at once, which counts one reward.
        AdsManager.ShowRewardAd();
        Assert.Equal(1, PlayerPrefs.GetInt("RewardAd"));

        // An empty game ID makes IsReady false in the stub, so both calls fall back to AdMob and
        // the reward is still counted. The finally block restores the ID because the constructor
        // never resets Advertisement.
        Advertisement.Initialize("", false);
        try
        {
            Assert.Contains("AdMob: interstitial ad shown", Output(AdsManager.ShowAd));
            AdsManager.ShowRewardAd();
            Assert.Equal(2, PlayerPrefs.GetInt("RewardAd"));
        }
        finally
        {
            Advertisement.Initialize(kept.unityAdID, false);
        }
    }

    [Fact]
    public void ExitAsksTheEngineToQuitAndOpensTheStorePage()
    {
        Assert.Contains("Application.Quit", Output(Scenes.exit.quit));
        // Only the start of the store link is checked.
        Assert.Contains("Application.OpenURL: market://details?id=", Output(Scenes.exit.rate));
    }
}
