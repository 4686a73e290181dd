/*
 * Exercises the scrolling rules screen. At start-up it swaps the authored rules for English or
 * French text, sizes rows, margins and fonts from the screen, and draws a titled window with a
 * scroll view. Touches go in one frame at a time. A drag moves scrollPosition by each move's y
 * delta and a release lets it coast. A short tap logs the selected row, and a second finger
 * cancels the tap.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InstructionsScreenTests : SceneTest
{
    /// <summary>
    /// Builds an InstructionsScreen with one authored line, numRows rows and named fonts, so the
    /// chosen font can be checked by name. The caller runs the first frame.
    /// </summary>
    static InstructionsScreen Rules(int numRows = 2)
    {
        var rules = Add<GUITexture>("Instructions").gameObject.AddComponent<InstructionsScreen>();
        (rules.text, rules.numRows, rules.mystyle, rules.styletitre) = (new[] { "authored" }, numRows, new GUIStyle(), new GUIStyle());
        (rules.iphone3, rules.iphone4, rules.Android) = (new Font { name = "iphone3" }, new Font { name = "iphone4" }, new Font { name = "Android" });
        (rules.iphone3titre, rules.iphone4titre) = (new Font { name = "iphone3titre" }, new Font { name = "iphone4titre" });
        return rules;
    }

    /// <summary>
    /// Each call is one frame with exactly these fingers down.
    /// </summary>
    static void Touch(params Touch[] fingers)
    {
        Input.SetTouches(fingers);
        Engine.Step();
    }

    [Fact]
    public void InstructionsScreen_ShowsTheRulesScrollsWithTheFingerAndCoasts()
    {
        var rules = Rules();
        Engine.Step();
        Assert.StartsWith("I. Goal", rules.text[0]);
        Near(new Rect(-400, -240, 800, 480), rules.GetComponent<GUITexture>().pixelInset);
        // A frame draws the title label, the window, the scroll view and then the rules label, in
        // that order.
        Assert.Equal(new[] { "Label", "Window", "ScrollView", "Label" }, GUI.calls.Take(4).Select(c => c.call));
        Assert.Equal(("Instructions", rules.styletitre), (GUI.calls[0].text, GUI.calls[0].style));
        Near(new Rect(0, 48, 800, 400), GUI.calls[1].rect);

        Touch(Finger(TouchPhase.Began, 400, 300));
        // Three moves of 100 each make 300. The release's delta of 10 is not added at once;
        // instead the list coasts to about 420 after a second.
        for (int i = 0; i < 3; i++) Touch(Finger(TouchPhase.Moved, 400, 300 + 100 * i, 100));
        Touch(Finger(TouchPhase.Ended, 400, 500, 10));
        Assert.Equal(300, rules.scrollPosition.y);
        Engine.Run(1);
        Assert.Equal(420, rules.scrollPosition.y, 0.5f);
        Assert.Equal(rules.text[0], GUI.calls[3].text);
        // The rules label moves with the list: y = 48 + 50 + 480 / 4.5 − 420 ≈ −215.33, with width
        // 800 and height 2400.
        Near(new Rect(40, 48 + 50 + 480 / 4.5f - 420, 800, 2400), GUI.calls[3].rect);
        // A drag never counts as a tap.
        Assert.DoesNotContain("selected", log.ToString());

        // Passing null as the sender still loads the menu level.
        rules.onTouchUpInsideOptionsButton(null);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(2, "I. Objectif")]
    [InlineData(1, "authored")]
    public void InstructionsScreen_RulesByLanguage(int language, string start)
    {
        // newlangue 2 gives the French rules, while 1 keeps the authored text.
        MainMenu.newlangue = language;
        var rules = Rules();
        Engine.Step();
        Assert.StartsWith(start, rules.text[0]);
    }

    /// <summary>
    /// Sizes depend on both dimensions: 1024 × 600 and 1024 × 500 get different fonts and rows, and
    /// only 1280 × 800 indents the list.
    /// </summary>
    [Theory]
    [InlineData(800, 480, 2250, 40, 0, 50, "Android", "iphone4titre")]
    [InlineData(1024, 600, 3000, 60, 0, 60, "iphone4", "iphone4titre")]
    [InlineData(1280, 800, 3000, 60, 100, 60, "iphone4", "iphone4titre")]
    [InlineData(1024, 500, 1440, 17.1f, 0, 26.54f, "iphone3", "iphone3titre")]
    public void InstructionsScreen_LayoutByWidth(int width, int height, float row, float window, float listX, float listY, string font, string titleFont)
    {
        Screen.SetResolution(width, height, true);
        var rules = Rules();
        Engine.Step();
        Assert.Equal((0, row, 0, window, listX, listY), (rules.rowSize.x, rules.rowSize.y, rules.windowMargin.x, rules.windowMargin.y, rules.listMargin.x, rules.listMargin.y));
        Assert.Equal((font, titleFont), (rules.mystyle.font.name, rules.styletitre.font.name));
    }

    [Fact]
    public void InstructionsScreen_TapSelectsARowUpToTheLastAndASecondFingerDropsIt()
    {
        var rules = Rules();
        Engine.Step();
        // A tap at y 380 with no scroll selects row 0.
        Touch(Finger(TouchPhase.Began, 400, 380));
        Touch(Finger(TouchPhase.Ended, 400, 380));
        // Far down the list, a tap at y 82 selects row 1, the last of the two rows.
        rules.scrollPosition.y = 4200;
        Touch(Finger(TouchPhase.Began, 400, 82));
        Touch(Finger(TouchPhase.Ended, 400, 82));
        Touch(Finger(TouchPhase.Began, 400, 200));
        // A second finger landing during the third tap cancels it. Only two selections are logged,
        // and scrollPosition stays at 4200.
        Touch(Finger(TouchPhase.Stationary, 400, 200), Finger(TouchPhase.Began, 500, 200));
        Touch(Finger(TouchPhase.Ended, 400, 200));
        Assert.Equal("Player selected row 0\nPlayer selected row 1\n", log.ToString());
        Assert.Equal(4200, rules.scrollPosition.y);
    }
}
