// Plays the example's scene.
using UnityEngine;
using Xunit;

public class ExampleTests {
    Example example = new();

    /// <summary>
    /// PlayerPrefs and the time scale are static, so each test resets them; Time.time is not reset.
    /// </summary>
    public ExampleTests()
    {
        PlayerPrefs.SetInt("MUSIC", 1);
        PlayerPrefs.SetInt("SOUND", 1);
        Time.timeScale = 1;
    }

    [Fact]
    public void PausePopupStopsTimeUntilEscape()
    {
        Assert.StartsWith("timeScale 0: hint bgms sounds pausePopup+animate dim ", example.Play("pause"));
        Assert.StartsWith("timeScale 1: hint bgms sounds music", example.Play("Escape"));
        // The Animator stub never clears triggers, so a second opening adds a second "animate".
        Assert.Contains("+animate+animate dim ", example.Play("pause"));
    }

    [Fact]
    public void HandlersSwitchAndSave()
    {
        var on = example.Play("pause");
        var off = example.Play("onMusicOffClicked");
        Assert.EndsWith("hint sounds pausePopup+animate dim musicOnInactive musicOffActive soundOnActive soundOffInactive", off);
        // Clicking off again leaves the scene exactly as it was.
        Assert.Equal(off, example.Play("onMusicOffClicked"));
        Assert.Equal(0, PlayerPrefs.GetInt("MUSIC", 1));
        Assert.Equal(on, example.Play("onMusicOnClicked"));
        Assert.EndsWith("hint bgms pausePopup+animate dim musicOnActive musicOffInactive soundOnInactive soundOffActive", example.Play("onSoundOffClicked"));
        Assert.Equal(on, example.Play("onSoundOnClicked"));
    }

    [Fact]
    public void ActivePrefsHidesWhatIsSavedOff()
    {
        PlayerPrefs.SetInt("MUSIC", 0);
        Assert.StartsWith("timeScale 1: hint sounds ", example.Play(""));
    }

    [Fact]
    public void HintBlinksInScaledTime()
    {
        // Each line is a 0.25 s frame of scaled time; the expected 1111001111 has the hint hidden
        // on the fifth and sixth frames, and once the pause sets the time scale to zero, later
        // frames add no time.
        Assert.Equal("1111001111", string.Concat(",,,,,,,pause,,".Split(',').Select(line => example.Play(line).Contains("hint") ? 1 : 0)));
    }
}
