// Plain stand-in for UIToolkit, a sprite and text renderer that can't be had here, written from its
// callers in src/. Nothing is drawn: texts and buttons keep what they would show, and a button
// answers the host's touches through the stand-in engine's frame loop.
using System;
using UnityEngine;

public enum UITextAlignMode { Left, Center, Right }

public class UIText
{
    public UITextAlignMode alignMode;
    public UIText(string fontFilename, string textureFilename) { }

    public UITextInstance addTextInstance(string text, float xPos, float yPos, float scale, int depth, Color color) =>
        new UITextInstance { text = text, position = new Vector2(xPos, yPos), scale = scale, depth = depth, color = color };
}

public class UITextInstance
{
    public string text;
    public Vector2 position;
    public float scale;
    public int depth;
    public Color color;
    public void setColorForAllLetters(Color color) => this.color = color;
}

public static class Easing
{
    public static class Sinusoidal
    {
        public static float easeOut(float t) => (float)Math.Sin(t * Math.PI / 2);
    }
}

/// <summary>A button of two images; it lives on an object of its own so that the frame loop drives it.</summary>
public class UIContinuousButton : MonoBehaviour
{
    /// <summary>Each image's size in pixels: the texture atlas is missing art here.</summary>
    public const float imageSize = 100;
    public string image, highlightedImage;
    /// <summary>Where the button is, in pixels from the screen's top left.</summary>
    public Vector2 position;
    public Vector3 scale = Vector3.one;
    public bool centered;
    public event Action<UIContinuousButton> onTouchUpInside;
    Vector3 scaleFrom, scaleTarget = Vector3.one;
    float scaleTime, scaleDuration;
    Func<float, float> ease;

    public static UIContinuousButton create(string filename, string highlightedFilename, int xPos, int yPos)
    {
        var button = new GameObject(filename).AddComponent<UIContinuousButton>();
        button.image = filename;
        button.highlightedImage = highlightedFilename;
        button.position = new Vector2(xPos, yPos);
        return button;
    }

    /// <summary>Places the button at these fractions of the screen's width and height.</summary>
    public void positionFromTopLeft(float widthFraction, float heightFraction) =>
        position = new Vector2(widthFraction * Screen.width, heightFraction * Screen.height);

    public void scaleTo(float duration, Vector3 target, Func<float, float> ease)
    {
        (scaleFrom, scaleTarget, scaleTime, scaleDuration, this.ease) = (scale, target, 0, duration, ease);
    }

    /// <summary>Makes the position the button's centre instead of its top left.</summary>
    public void centerize() => centered = true;

    public Rect rect
    {
        get
        {
            float width = imageSize * scale.x, height = imageSize * scale.y, anchor = centered ? 0.5f : 0;
            return new Rect(position.x - width * anchor, position.y - height * anchor, width, height);
        }
    }

    void Update()
    {
        if (ease != null)
        {
            scaleTime += Time.deltaTime;
            scale = Vector3.Lerp(scaleFrom, scaleTarget, ease(Mathf.Clamp01(scaleTime / scaleDuration)));
        }
        foreach (var touch in Input.touches)
            if (touch.phase == TouchPhase.Ended && rect.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
                onTouchUpInside?.Invoke(this);
    }
}
