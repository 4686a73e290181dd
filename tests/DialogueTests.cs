/*
 * Drives the dialogue typer, the fade-and-caption script, the pressed-button pulse, the proximity
 * spin of the bags and the looping book clip through the simulated engine, with one scene per
 * test. Each test builds its objects, moves the clock with Engine.Step or Engine.Run, and then
 * reads back the text, fonts, colours, transforms or private fields the scripts leave. The bus,
 * house, language and press flags are static, so each test sets them between frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DialogueTests : SceneTest
{
    /// <summary>
    /// Builds a GUIText with the text "authored", an AudioSource and an AutoType whose arrow, click
    /// sound, fonts and material are fresh objects. It then runs one frame, so the start-up code
    /// has already set the font and emptied the label before the caller sees it.
    /// </summary>
    static AutoType Typer()
    {
        var label = Add<GUIText>("Dialogue");
        label.text = "authored";
        label.gameObject.AddComponent<AudioSource>();
        var typer = label.gameObject.AddComponent<AutoType>();
        (typer.fleche, typer.sound) = (new GameObject("Arrow"), new AudioClip());
        (typer.iphone3, typer.iphone4, typer.materialI4) = (new Font(), new Font(), new Material());
        Engine.Step();
        return typer;
    }

    /// <summary>
    /// Setting courbe.activebus is what starts the typing; the extra frame lets the script see the
    /// flag before the caller starts counting time.
    /// </summary>
    static void BusLeaves()
    {
        courbe.activebus = true;
        Engine.Step();
    }

    [Fact]
    public void AutoType_TypesTheBusLineThenTheScrollTip()
    {
        var typer = Typer();
        var label = typer.guiText;
        // Start-up empties the label but keeps the authored text in the private field "word".
        Assert.Equal(("", "authored"), (label.text, Field<string>(typer, "word")));
        // On the default screen the typer picks the iphone4 font, a 60 pixel offset and the yellow
        // material.
        Assert.Equal((typer.iphone4, new Vector2(0, 60), typer.materialI4), (label.font, label.pixelOffset, label.material));
        Assert.Equal(Color.yellow, label.material.color);
        // Without the bus flag nothing is typed.
        Engine.Run(1);
        Assert.Equal("", label.text);

        BusLeaves();
        Assert.False(typer.fleche.active);
        // Typing waits three seconds after the bus leaves: the label is still empty at 2.9 s and
        // shows the first letter at 3.0 s.
        Engine.Run(2.9f);
        Assert.Equal("", label.text);
        Engine.Run(0.1f);
        Assert.Equal("O", label.text);
        Engine.Run(4.5f);
        Assert.Equal("OH no ! \n I miss my bus", label.text);
        // The bus line is 23 characters long, so 23 plays means one click for each typed
        // character.
        Assert.Equal(23, typer.audio.played.Count);
        Assert.False(typer.fleche.active);
        // The arrow appears only after the first line has been complete for a while, and that line
        // is then replaced.
        Engine.Run(3.2f);
        Assert.True(typer.fleche.active);
        Assert.DoesNotContain("bus", label.text);
        Engine.Run(5.5f);
        Assert.EndsWith("to accumulate tips.", label.text);
        Engine.Run(3.2f);
        Assert.Equal("", label.text);
        Engine.Run(10);
        // Once the tip line clears, no more text or clicks come; the 37 extra plays belong to the
        // tip line.
        Assert.Equal(("", 23 + 37), (label.text, typer.audio.played.Count));
    }

    [Fact]
    public void AutoType_SmallScreenFontAndFrenchLine()
    {
        // A 480 wide screen and newlangue = 2 select the small-screen font with no offset, and the
        // French line.
        Screen.SetResolution(480, 320, true);
        MainMenu.newlangue = 2;
        var typer = Typer();
        Assert.Equal((typer.iphone3, new Vector2(0, 0)), (typer.guiText.font, typer.guiText.pixelOffset));
        // On the small screen the label does not take materialI4.
        Assert.NotEqual(typer.materialI4, typer.guiText.material);
        BusLeaves();
        // The French line has 28 characters and still finishes within 8.5 seconds of the bus
        // leaving.
        Engine.Run(8.5f);
        Assert.Equal("OH non ! \n J'ai raté mon bus", typer.guiText.text);
    }

    /// <summary>
    /// Builds a GUITexture with a transition script at full alpha, both language strings and two
    /// inactive interface objects. No frame is run, so the caller can set the flags first.
    /// </summary>
    static transition Fader(out GUITexture overlay)
    {
        overlay = Add<GUITexture>("Fade");
        var fader = overlay.gameObject.AddComponent<transition>();
        (fader.alpha, fader.textfrancais, fader.textanglais) = (1, "Bonjour", "Hello");
        (fader.interface1, fader.interface2) = (new GameObject { active = false }, new GameObject { active = false });
        return fader;
    }

    [Fact]
    public void transition_FadesThenCaptionsLeavingTheHouseOnce()
    {
        varmaison.maison = true;
        var fader = Fader(out var overlay);
        Engine.Run(1);
        // The reset leaves newlangue at zero, and with that setting the English string is copied
        // into textfrancais.
        Assert.Equal("Hello", fader.textfrancais);
        Assert.True(fader.interface1.active && fader.interface2.active);
        // The overlay stays opaque at first. It is at 0.8 after 6.5 s in total and has fully faded
        // by 10.1 s.
        Assert.Equal(1, overlay.color.a, 0.01f);
        Engine.Run(5.5f);
        Assert.Equal(0.8f, overlay.color.a, 0.01f);
        Engine.Run(3.6f);
        Assert.Equal(0, overlay.color.a, 0.01f);
        // While varmaison.maison holds, no caption is made.
        Assert.Null(Field<UITextInstance>(fader, "text1"));

        varmaison.maison = false;
        // Clearing the flag creates the caption at once and sets the overlay back to 0.6 alpha.
        Engine.Run(0.2f);
        Assert.Equal(0.6f, overlay.color.a, 0.01f);
        var caption = Field<UITextInstance>(fader, "text1");
        Assert.Equal(("Hello", new Vector2(350, 100), 1f, Color.yellow), (caption.text, caption.position, caption.scale, caption.color));
        // Toggling the flag again must not replace the caption; it is created only once.
        varmaison.maison = true;
        Engine.Step();
        varmaison.maison = false;
        Engine.Step();
        Assert.Same(caption, Field<UITextInstance>(fader, "text1"));
    }

    /// <summary>
    /// Caption position and scale depend on the width, and the scale does not rise steadily with
    /// it: 480 gets 0.8, 820 gets 1.5 and 1024 gets 1.
    /// </summary>
    [Theory]
    [InlineData(480, 240, 100, 0.8f)]
    [InlineData(1024, 500, 100, 1f)]
    [InlineData(820, 700, 150, 1.5f)]
    public void transition_CaptionLayoutByWidth(int width, float x, float y, float size)
    {
        Screen.SetResolution(width, 480, true);
        MainMenu.newlangue = 2;
        var fader = Fader(out _);
        // The reset leaves varmaison.maison false, so one frame is enough for the caption to
        // exist.
        Engine.Step();
        var caption = Field<UITextInstance>(fader, "text1");
        Assert.Equal(("Bonjour", new Vector2(x, y), size), (caption.text, caption.position, caption.scale));
    }

    [Fact]
    public void scale_PulsesWhilePressedAndReturnsWhenReleased()
    {
        var pulse = Add<scale>("Button");
        pulse.ScaleTarget = new Vector3(2, 2, 2);
        Engine.Step();
        scale.appui = true;
        // While scale.appui holds, the object swings between 1 and ScaleTarget at about 2 units a
        // second. It reaches 1 + 0.24 × 2 = 1.48, hits the target of 2 at 0.5 s, and is back down
        // to 2 − 0.4 × 2 = 1.2 after another 0.4 s.
        Engine.Run(0.24f);
        Near(new Vector3(1.48f, 1.48f, 1.48f), pulse.transform.localScale);
        Engine.Run(0.26f);
        Near(new Vector3(2, 2, 2), pulse.transform.localScale);
        Engine.Run(0.4f);
        Near(new Vector3(1.2f, 1.2f, 1.2f), pulse.transform.localScale);
        // After release, the scale is back at one within 0.3 s and stays there.
        scale.appui = false;
        Engine.Run(0.3f);
        Near(Vector3.one, pulse.transform.localScale, 0.01f);
        Engine.Run(0.5f);
        Near(Vector3.one, pulse.transform.localScale, 0.01f);
    }

    [Fact]
    public void simhoobag_animation_SpinsOnlyTheBagsNearTheObserver()
    {
        // Bag i sits i units from the observer at the origin. After one second bags 0 to 9 have
        // turned to 40 degrees about x and bags 10 to 19 have not moved, so the cutoff lies
        // between 9 and 10 units.
        var bags = Add<simhoobag_animation>("Bags");
        bags.Observer = new GameObject("Observer").transform;
        bags.item = Enumerable.Range(0, 20).Select(i => new GameObject("Bag").transform).ToArray();
        for (int i = 0; i < 20; i++) bags.item[i].position = new Vector3(i, 0, 0);
        // distances gets one slot for each bag.
        bags.distances = new float[20];
        Engine.Run(1);
        for (int i = 0; i < 20; i++) Near(new Vector3(i < 10 ? 40 : 0, 0, 0), bags.item[i].eulerAngles, 0.1f);
    }

    [Fact]
    public void livre_animation_LoopsTheIdleClip()
    {
        // The clip is added under the name livre_animation before the script's first frame, and
        // after that frame it is expected to loop.
        var book = Add<Animation>("Book");
        book.AddClip(new AnimationClip(), "livre_animation");
        book.gameObject.AddComponent<livre_animation>();
        Engine.Step();
        Assert.Equal(WrapMode.Loop, book["livre_animation"].wrapMode);
    }
}
