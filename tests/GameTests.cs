/*
 * Tests drive the game scripts through a Game harness that opens a named scene and replays
 * commands such as wait, move, score, pause and click. They then check the scene, the text fields,
 * the saved best score and the ad counter. Static values such as myChangeLevel.randomLevel,
 * myTextManager.score, Advertisement.shown and PlayerPrefs carry over between Game instances, so
 * each test sets the ones it reads first.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The scripts share static state, so all tests stand in one class, which xunit runs one at a time.
public class GameTests
{
    [Fact]
    public void GoalPicksALevelAndLoadsItWithAnAdWhenThePlayerComesNear()
    {
        // Over 200 fresh frames every pick from 0 to 6 should turn up and nothing outside that
        // range, so a missing value would take very unlikely draws.
        HashSet<int> picks = new HashSet<int>();
        for (int run = 0; run < 200; run++)
        {
            new Game("level1new").Frame();
            picks.Add(myChangeLevel.randomLevel);
        }
        Assert.Equal(Enumerable.Range(0, 7), picks.OrderBy(pick => pick));

        Game game = new Game("level3new");
        // Clearing the ad state first means the asserts see only what this scene does after one
        // second.
        Advertisement.gameId = null;
        Advertisement.shown = 0;
        game.Command("wait 1");
        Assert.Equal("YOUR_UNITY_ADS_GAME_ID", Advertisement.gameId);
        Assert.Equal("level3new", game.scene);
        // The pick is read before moving because it decides the level: pick 2 loads level3new.
        int picked = myChangeLevel.randomLevel;
        game.Command("move 4");
        Assert.Equal(1, Advertisement.shown);
        Assert.Equal("level" + (picked + 1) + "new", game.scene);
    }

    [Fact]
    public void AllThreeLoadersMapPicks0To6ToLevel1To7WithTheirAds()
    {
        for (int pick = 0; pick < 7; pick++)
        {
            string level = "level" + (pick + 1) + "new";
            Advertisement.shown = 0;
            Game goal = new Game("level1new");
            goal.Frame();
            // The pick is overwritten after the first frame so the goal loads the chosen level,
            // not a random one.
            myChangeLevel.randomLevel = pick;
            goal.Command("move 0");
            Assert.Equal(level, goal.scene);
            foreach (string screen in new[] { "outOfTime", "stat" })
            {
                Game retry = new Game(screen);
                retry.Command("wait 2");
                retry.Command("click");
                Assert.Equal(level, retry.scene);
            }
            // The goal and outOfTime each show one ad and stat shows none, which makes two.
            Assert.Equal(2, Advertisement.shown);
        }
    }

    [Fact]
    public void ScoreTextShowsTheScoreAndANegativeOneAs0()
    {
        Game game = new Game("level1new");
        game.Command("score 3");
        Assert.Equal("3", game.scoreText.text);
        // A negative score shows as "0", and the stored score is also 0.
        game.Command("score -2");
        Assert.Equal("0", game.scoreText.text);
        Assert.Equal(0, myTextManager.score);
    }

    [Fact]
    public void BestTextShowsTheSavedBestUntilTheScoreBeatsItThenSavesIt()
    {
        // The best is saved before the scene opens so the scene starts from 7.
        PlayerPrefs.SetInt("highScore", 7);
        Game game = new Game("level1new");
        game.Command("score 3");
        Assert.Equal("7", game.bestText.text);
        game.Command("score 9");
        Assert.Equal("9", game.bestText.text);
        Assert.Equal(9, PlayerPrefs.GetInt("highScore"));
    }

    [Fact]
    public void TimeCountsDownFrom5TurnsRedAt3AndRunsOutToOutOfTime()
    {
        Game game = new Game("level1new");
        game.Frame();
        Assert.Equal("5", game.timeText.text);
        // After 1.75 s, 3.25 s remain and show "3" in white. After 2.25 s, 2.75 s remain and still
        // show "3" but in red, so the text rounds while the colour follows the exact time.
        game.Command("wait 1.75");
        Assert.Equal(("3", Color.white), (game.timeText.text, game.timeText.color));
        game.Command("wait 0.5");
        Assert.Equal(("3", Color.red), (game.timeText.text, game.timeText.color));
        // After 4.95 s the level stays, and after 5.05 s it moves to outOfTime.
        game.Command("wait 2.7");
        Assert.Equal("level1new", game.scene);
        game.Command("wait 0.1");
        Assert.Equal("outOfTime", game.scene);
    }

    [Fact]
    public void PauseHoldsTheTimeAt5For5SecondsThenItCountsDownAgain()
    {
        Game game = new Game("level1new");
        game.Command("wait 2");
        game.Command("pause");
        game.Command("wait 4.9");
        Assert.Equal("5", game.timeText.text);
        // The pause puts the time back to 5 and holds it for 5 s. After 5.9 s, 4.1 s remain and
        // show "4".
        game.Command("wait 1");
        Assert.Equal("4", game.timeText.text);
    }

    [Theory]
    [InlineData("outOfTime", 2f, 1)]
    [InlineData("stat", 1.5f, 0)]
    public void RetryScreenResetsTheScoreIgnoresEarlyClicksThenReloadsThePick(string screen, float delay, int ads)
    {
        myTextManager.score = 5;
        myChangeLevel.randomLevel = 2;
        Advertisement.shown = 0;
        Game game = new Game(screen);
        game.Command("click");
        Assert.Equal(0, myTextManager.score);
        // A click 0.1 s before the delay ends is ignored. Pick 2 then loads level3new.
        game.Command("wait " + (delay - 0.1f));
        game.Command("click");
        Assert.Equal(screen, game.scene);
        game.Command("wait 0.1");
        game.Command("click");
        Assert.Equal("level3new", game.scene);
        Assert.Equal(ads, Advertisement.shown);
    }
}
