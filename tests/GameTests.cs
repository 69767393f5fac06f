/*
 * Drives Program's scene builders through the stub's RunFrame and checks the outcome through Image
 * fields, the loaded scene name, PlayerPrefs and the console output captured in log. The stub's
 * clock, component lists, coroutines, saved prefs file and Social state are static and outlive
 * each test, so every test first sets the scene and the values it reads.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class, so that no two tests share the stand-in's static state at once.
public class GameTests
{
    private readonly StringWriter log = new();

    /// <summary>
    /// xUnit builds a new instance for each test, so each test's output lands in a fresh log.
    /// </summary>
    public GameTests() => Console.SetOut(log);

    [Fact]
    public void SplashFadesAndLoadsMainAfterItsWaits()
    {
        SceneManager.LoadScene("splash");
        Image image = Program.Splash();
        MonoBehaviour.RunFrame();
        Assert.Equal(0f, image.alpha);
        // The extra 1 counts the frame run above; for example, RunUntil returning 255 gives 256 ×
        // 0.02 = 5.12 s.
        Assert.InRange((1 + Program.RunUntil("main")) * Time.deltaTime, 5.05f, 5.2f);
        Assert.Equal("main", Application.loadedLevelName);
        Assert.Equal(1f, image.alpha);
    }

    [Theory]
    [InlineData("main", "game")]
    [InlineData("game", "main")]
    public void LoadingBarFillsThenSwitchesScene(string from, string to)
    {
        SceneManager.LoadScene(from);
        Image bar = Program.Loading();
        for (int frame = 0; frame < 50; frame++) MonoBehaviour.RunFrame();
        Assert.Equal(0.5f, bar.fillAmount, 0.02f);
        // The other half needs about 50 more frames, hence 49 to 52.
        Assert.InRange(Program.RunUntil(to), 49, 52);
        Assert.Equal(to, Application.loadedLevelName);
    }

    [Theory]
    [InlineData("main", 0, 0, "Ann", 1, 1)]
    [InlineData("main", 0, 0, "", 1, 0)]
    [InlineData("main", 1, 1, "Ann", 1, 1)]
    [InlineData("main", 1, 0, "Ann", 1, 0)]
    [InlineData("game", 0, 0, "Ann", 0, 0)]
    public void MainSceneSignsInByItsFlagsThenPostsAndShowsScore(string scene, int asked, int loggedIn, string name, int askedAfter, int loggedInAfter)
    {
        SceneManager.LoadScene(scene);
        PlayerPrefs.SetInt("askedlogin", asked);
        PlayerPrefs.SetInt("playerloggedin", loggedIn);
        int score = 120 + asked; // the two rows that sign in post scores of their own
        PlayerPrefs.SetInt("ldscore", score);
        Social.localUser.userName = name;
        // localUser is static, so this clears a sign-in left by an earlier row.
        Social.localUser.authenticated = false;
        LeadboardManager board = Program.MainScene();
        board.PostLD();
        board.ShowLD();
        Assert.Equal(askedAfter, PlayerPrefs.GetInt("askedlogin"));
        Assert.Equal(loggedInAfter, PlayerPrefs.GetInt("playerloggedin"));
        Assert.Contains(loggedInAfter == 1 ? "YOUR_LEADERBOARD_ID: " + score : "Failed to report score", log.ToString());
        Assert.Contains("Played click", log.ToString());
    }
}
