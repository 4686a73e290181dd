/*
 * Checks the HUD and menu scripts. It covers where the background, title and score panels put
 * their GUITexture insets on the default 800 × 480 screen and on other sizes, and how the pause
 * menu draws its cursor and restarts. It also covers how the scroll counter follows its static
 * flags and the observer's distance, and how the end slideshow and the close button lead to other
 * levels. Panels wait on collision.memscore, the scroll on parchemin_animation's flags and the
 * slideshow on fondfin.demo, so each test sets these between frames. Drawing is read back from
 * GUI.calls and level loads from Application.loadedLevelName.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HudTests : SceneTest
{
    /// <summary>
    /// Adds the script T next to a fresh GUITexture and returns the texture, whose pixelInset the
    /// layout scripts set.
    /// </summary>
    static GUITexture Texture<T>() where T : MonoBehaviour, new()
    {
        var panel = Add<GUITexture>("Panel");
        panel.gameObject.AddComponent<T>();
        return panel;
    }

    [Fact]
    public void fond_PlacesTheBackground()
    {
        var background = Texture<fond>();
        Engine.Step();
        // On the default screen the background is 800 × 480, with its corner at (−376.72, −39.63).
        Near(new Rect(-376.72f, -39.63f, 800, 480), background.pixelInset);
    }

    [Fact]
    public void TitlePlacement_PlacesTheTitle()
    {
        var title = Texture<TitlePlacement>();
        Engine.Step();
        Near(new Rect(-400, 126.32f, 266, 106.67f), title.pixelInset);
    }

    [Fact]
    public void ScorePanelLayout_PlacesThePanelOnceTheScoreShows()
    {
        var panel = Texture<ScorePanelLayout>();
        Engine.Step();
        // Before the score shows, the inset stays empty.
        Near(new Rect(), panel.pixelInset);
        collision.memscore = true;
        Engine.Step();
        // Once collision.memscore holds, the inset fills in: x = 800 − 800 / 0.84 ≈ −152.38, y =
        // 480 − 480 / 0.65 ≈ −258.46, width 800 / 2.3 ≈ 347.83 and height 480 / 1.3 ≈ 369.23.
        Near(new Rect(800 - 800 / 0.84f, 480 - 480 / 0.65f, 800 / 2.3f, 480 / 1.3f), panel.pixelInset);
    }

    /// <summary>
    /// The divisors change by device. 480 × 320 and 1024 × 768 share one set, and the two 640-high
    /// screens share another set except for svalv. For example, 480 × 320 gives x = 480 / 3.5 ≈
    /// 137.14, y = 320 − 320 / 0.7 ≈ −137.14, width 480 / 2.94 ≈ 163.27 and height 320 / 1.75 ≈
    /// 182.86.
    /// </summary>
    [Theory]
    [InlineData(480, 320, 3.5f, 2.94f, 1.75f)]
    [InlineData(960, 640, 3.16f, 3.27f, 1.69f)]
    [InlineData(1136, 640, 3.16f, 3.6f, 1.69f)]
    [InlineData(1024, 768, 3.5f, 2.94f, 1.75f)]
    public void ResponsivePanel_InsetsByDeviceOnceTheScoreShows(int width, int height, float val, float svalv, float svalh)
    {
        Screen.SetResolution(width, height, true);
        var panel = Texture<ResponsivePanel>();
        // The texture is disabled by hand. A frame without the score must leave it disabled, and
        // the score appearing must enable it.
        panel.enabled = false;
        Engine.Step();
        Assert.False(panel.enabled);
        collision.memscore = true;
        Engine.Step();
        Assert.True(panel.enabled);
        Near(new Rect(width / val, height - height / 0.7f, width / svalv, height / svalh), panel.pixelInset);
    }

    [Fact]
    public void ConnectScript_HidesTheCursorDrawsItsOwnAndRestarts()
    {
        var menu = Add<pause>("Menu");
        var connect = menu.gameObject.AddComponent<ConnectScript>();
        connect.levelToLoad = "Level1";
        connect.cursorImage = new Texture { width = 32, height = 24 };
        // Adding ConnectScript hides the system cursor even before any frame runs.
        Assert.False(Screen.showCursor);
        Input.mousePosition = new Vector3(100, 80, 0);
        Engine.Step();
        // With menu.val at zero, nothing is drawn.
        Assert.Empty(GUI.calls);
        menu.val = 1;
        Engine.Step();
        Assert.Equal(connect.cursorImage, GUI.calls.Single().texture);
        // The cursor image is drawn at its own 32 × 24 size at the mouse, with y flipped from
        // bottom-up screen coordinates to top-down GUI ones: 480 − 80 = 400.
        Near(new Rect(100, 400, 32, 24), GUI.calls.Single().rect);
        score.newScore = 1200;
        menu.multi = true;
        // pause.multi makes the script set score.newScore to zero and load levelToLoad.
        Engine.Step();
        Assert.Equal(0, score.newScore);
        Assert.Equal("Level1", Application.loadedLevelName);
    }

    /// <summary>
    /// Builds a parchemin_animation on a GUIText that spins its own transform. It gets two
    /// positions to pick from and a fresh observer for the caller to place, and no frame runs yet.
    /// </summary>
    static parchemin_animation Scroll(out Transform observer)
    {
        observer = new GameObject("Observer").transform;
        var scroll = Add<GUIText>("Scroll").gameObject.AddComponent<parchemin_animation>();
        (scroll.Observer, scroll.item, scroll.style) = (observer, scroll.transform, new GUIStyle());
        scroll.PosParchemin = new[] { new Vector3(1, 0, 0), new Vector3(2, 0, 0) };
        return scroll;
    }

    [Fact]
    public void parchemin_animation_CountsSpinsWhenNearAndShowsTheLabel()
    {
        var scroll = Scroll(out var observer);
        // With the observer twenty units away, the scroll neither spins nor draws its label.
        observer.position = new Vector3(20, 0, 0);
        Engine.Run(1);
        Assert.Empty(GUI.calls);
        Near(Vector3.zero, scroll.transform.eulerAngles);

        parchemin_animation.ajoutparchemin = true;
        parchemin_animation.ScrollIndex = 1;
        parchemin_animation.suprtableau = true;
        collision.memscore = true;
        observer.position = new Vector3(5, 0, 0);
        // With the flags set and the observer five units away, one frame moves the scroll to
        // PosParchemin[1] = (2, 0, 0).
        Engine.Step();
        Near(new Vector3(2, 0, 0), scroll.transform.position);
        Engine.Run(1);
        Assert.Equal(1, parchemin_animation.parchemin);
        Assert.Equal("1", Field<UITextInstance>(scroll, "text1").text);
        // The expected y angle of 360 − 51 × 1.8 = 268.2 means the scroll has turned 91.8 degrees
        // the negative way.
        Near(new Vector3(0, 360 - 51 * 1.8f, 0), scroll.transform.eulerAngles);
        var label = GUI.calls.Single();
        Assert.Equal("1", label.text);
        // The label is 400 × 160 at (800 / 1.84, 480 / 1.48) ≈ (434.78, 324.32) on the default
        // screen.
        Near(new Rect(800 / 1.84f, 480 / 1.48f, 400, 160), label.rect);
    }

    [Fact]
    public void parchemin_animation_FlagsActOnceAndTheCounterFollowsTheWidth()
    {
        Screen.SetResolution(1024, 768, true);
        var scroll = Scroll(out _);
        scroll.sup = 2;
        Engine.Step();
        parchemin_animation.ajoutparchemin = true;
        // ajoutparchemin and then moinparchemin, each raised once with a second of frames after
        // it, cancel out and leave the counter at zero, so each flag is acted on only once.
        Engine.Run(1);
        parchemin_animation.moinparchemin = true;
        parchemin_animation.suprtableau = true;
        Engine.Step();
        // The scroll is moved to the origin by hand and stays there, so suprtableau does not keep
        // moving it.
        scroll.transform.position = Vector3.zero;
        Engine.Run(1);
        Assert.Equal(0, parchemin_animation.parchemin);
        Near(Vector3.zero, scroll.transform.position);
        var counter = Field<UITextInstance>(scroll, "text1");
        // On a 1024 wide screen the counter sits at (130, 95) with scale 0.67.
        Assert.Equal((new Vector2(130, 95), 0.67f), (counter.position, counter.scale));
    }

    [Fact]
    public void survol_LogsTheHoveredButton()
    {
        Add<survol>();
        Input.mousePosition = new Vector3(150, 460, 0);
        // At (150, 460) only the second button reports a hover.
        Engine.Run(0.1f);
        Assert.Contains("Hovering Button 2", log.ToString());
        Assert.DoesNotContain("Hovering Button 1", log.ToString());
        Input.mousePosition = new Vector3(150, 300, 0);
        Engine.Step();
        // The log is cleared one frame after the move to (150, 300), so anything logged later
        // comes from the new position, and nothing is expected there.
        log.GetStringBuilder().Clear();
        Engine.Run(0.1f);
        Assert.Equal("", log.ToString());
    }

    /// <summary>
    /// Gives the show four named slides and returns that same array as the value of the assignment.
    /// </summary>
    static Texture2D[] Slides(fondfin show) =>
        show.texture = Enumerable.Range(0, 4).Select(i => new Texture2D { name = "slide" + i }).ToArray();

    /// <summary>
    /// Keeps only the DrawTexture calls, in drawing order, so other GUI calls do not affect the
    /// comparisons.
    /// </summary>
    static Texture[] Drawn() => GUI.calls.Where(c => c.call == "DrawTexture").Select(c => c.texture).ToArray();

    [Fact]
    public void fondfin_ShowsTheSlidesInTurnThenReturnLoads()
    {
        var show = Texture<fondfin>().GetComponent<fondfin>();
        show.levelToLoad = "Credits";
        var slides = Slides(show);
        Engine.Step();
        // Nothing is drawn until fondfin.demo is set.
        Assert.Empty(Drawn());
        fondfin.demo = true;
        // Slides appear one at a time and stay drawn: one by 0.4 s and two by 0.6 s.
        Engine.Run(0.4f);
        Assert.Equal(slides.Take(1), Drawn());
        Engine.Run(0.2f);
        Assert.Equal(slides.Take(2), Drawn());
        Engine.Run(1.4f);
        // Pressing Return before the last slide does not load a level; the slides carry on.
        Input.Press(KeyCode.Return);
        Engine.Run(0.2f);
        Assert.Equal(slides.Take(3), Drawn());
        Assert.Null(Application.loadedLevelName);
        Engine.Run(1.4f);
        Assert.Equal(slides, Drawn());
        // Once all four slides are up, the A button loads levelToLoad.
        Input.PressButton("360_AButton");
        Engine.Step();
        Assert.Equal("Credits", Application.loadedLevelName);
    }

    /// <summary>
    /// Finds the single UIContinuousButton in the scene. Single(b =&gt; b) uses Unity's bool
    /// conversion to skip objects without the component, and it throws unless exactly one exists.
    /// </summary>
    static UIContinuousButton Button() => Engine.objects.Select(o => o.GetComponent<UIContinuousButton>()).Single(b => b);

    [Fact]
    public void retour_CloseButtonTouchedLoadsTheLevel()
    {
        var close = Add<retour>("Close");
        close.levelToLoad = "Menu";
        Engine.Run(0.1f);
        var button = Button();
        Assert.Equal(("fermer-simple.png", "fermer-appuyer.png", true), (button.image, button.highlightedImage, button.centered));
        Near(new Vector3(1.1f, 1.1f, 1.1f), button.scale);
        // The 110 pixel button is centred on (680, 196.8), so its corner is 55 pixels up and to
        // the left.
        Near(new Rect(680 - 55, 196.8f - 55, 110, 110), button.rect);
        // A touch far from the button is ignored.
        Input.SetTouches(Finger(TouchPhase.Ended, 100, 100));
        Engine.Step();
        Assert.Null(Application.loadedLevelName);
        // Touch positions are bottom-up, so y = 480 − 220 = 260 is 220 from the top. That lies
        // inside the button's 141.8 to 251.8 band, and x = 700 lies inside 625 to 735.
        Input.SetTouches(Finger(TouchPhase.Ended, 700, 480 - 220));
        Engine.Step();
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void retour_InDemoStartsTheSlideshowInsteadOnASmallScreen()
    {
        Screen.SetResolution(480, 320, true);
        var close = Add<retour>("Close");
        (close.levelToLoad, close.demo) = ("Menu", true);
        Engine.Run(0.1f);
        // On a 480 × 320 screen the button shrinks to a scale of 0.6.
        Near(new Vector3(0.6f, 0.6f, 0.6f), Button().scale);
        // In demo mode, Return sets fondfin.demo instead of loading a level.
        Input.Press(KeyCode.Return);
        Engine.Step();
        Assert.True(fondfin.demo);
        // The flag is cleared by hand so the touch can be seen setting it again; the touch still
        // loads nothing.
        fondfin.demo = false;
        Input.SetTouches(Finger(TouchPhase.Ended, 408, 320 - 131));
        Engine.Step();
        Assert.True(fondfin.demo);
        Assert.Null(Application.loadedLevelName);
    }
}
