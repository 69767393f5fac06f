// The start: an example host doing Unity's part, building the scenes' objects and running frames.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // The first argument becomes the local user's name that sign-in uses; with no arguments it
        // stays empty.
        Social.localUser.userName = args.Length > 0 ? args[0] : "";
        // A second argument is stored as the saved score under "ldscore"; int.Parse throws if it
        // is not a whole number.
        if (args.Length > 1) PlayerPrefs.SetInt("ldscore", int.Parse(args[1]));
        SceneManager.LoadScene("splash");
        Splash();
        // The splash components wake on the first frame that RunUntil runs, and frames continue
        // until the scene is "main".
        RunUntil("main");
        LeadboardManager board = MainScene();
        board.PostLD();
        board.ShowLD();
        Loading();
        RunUntil("game");
        Loading();
        RunUntil("main");
    }

    public static Image Splash()
    {
        Image image = new GameObject().AddComponent<Image>();
        image.gameObject.AddComponent<Splash_script>();
        return image;
    }

    public static LeadboardManager MainScene()
    {
        GameObject sound = new GameObject();
        sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundBase>().click = new AudioClip { name = "click" };
        LeadboardManager board = new GameObject().AddComponent<LeadboardManager>();
        // One frame wakes the sound and board components, so SoundBase.Instance is set before the
        // caller posts and shows scores.
        MonoBehaviour.RunFrame();
        return board;
    }

    public static Image Loading()
    {
        Image bar = new GameObject().AddComponent<Image>();
        bar.gameObject.AddComponent<loading>().obj = bar;
        return bar;
    }

    /// Counts the frames run until the scene loads, ten seconds at the most.
    public static int RunUntil(string scene)
    {
        int frames = 0;
        while (Application.loadedLevelName != scene && frames++ < 500) MonoBehaviour.RunFrame();
        return frames;
    }
}
