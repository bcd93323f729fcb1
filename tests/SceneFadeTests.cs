/*
 * Checks the scene fades by reading texture colours and recorded GUI draws. FadeInMainCamera moves
 * its GUITexture alpha toward 1 and then asks for nextLevel, or moves it toward 0 and clears
 * fadeIn. FadeIn, FadeOutMainCamera, FadeReady and ScaleGuiTexture are covered too. CameraFade
 * builds the camera fade at a chosen starting alpha, and Sign builds a white renderer at alpha 0.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// Scene fades (FadeInMainCamera, FadeIn, FadeOutMainCamera, FadeReady, ScaleGuiTexture).
public class SceneFadeTests : GameTest
{
    static FadeInMainCamera CameraFade(float alpha)
    {
        var cam = MainCamera(new Vector3(0, 0, -10));
        var fade = cam.gameObject.AddComponent<FadeInMainCamera>();
        fade.fadeTexture = new GameObject("Fade").AddComponent<GUITexture>();
        // The starting alpha matches the direction: 0 for a fade out, 1 for a fade in.
        fade.fadeTexture.color = new Color(0, 0, 0, alpha);
        return fade;
    }

    static Renderer Sign(string name)
    {
        var r = new GameObject(name).AddComponent<Renderer>();
        // Fully transparent, so any alpha above 0 shows the sign has started to appear.
        r.material.color = new Color(1, 1, 1, 0);
        return r;
    }

    [Fact]
    public void TheCameraFadesOutIntoTheNextLevel()
    {
        var fade = CameraFade(0);
        fade.nextLevel = "maui_store 1";
        fade.fadeOut = true;
        Engine.RunSeconds(1.1f);
        Assert.Equal("maui_store 1", Engine.LevelsAsked.Single());
    }

    [Fact]
    public void CameraFadeOutRaisesTheAlphaAndFadeInLowersIt()
    {
        var fade = CameraFade(0);
        fade.nextLevel = "select_stage_ori";
        fade.fadeOut = true;
        Engine.RunSeconds(0.5f);
        // The fade is about halfway at 0.5 seconds, so it runs about one unit of alpha per second.
        Assert.InRange(fade.fadeTexture.color.a, 0.4f, 0.6f);
        Assert.Empty(Engine.LevelsAsked);
        Assert.True(Engine.RunUntil(() => Engine.LevelsAsked.Count > 0, 1));
        // The last step can overshoot 1 by one frame's worth, hence the upper bound of 1.03.
        Assert.InRange(fade.fadeTexture.color.a, 1f, 1.03f);

        fade = CameraFade(1);
        fade.fadeIn = true;
        Engine.RunSeconds(0.5f);
        Assert.InRange(fade.fadeTexture.color.a, 0.4f, 0.6f);
        Engine.RunSeconds(0.6f);
        Assert.InRange(fade.fadeTexture.color.a, -0.03f, 0f);
        // The same overshoot happens below 0, and the flag is cleared once the fade ends.
        Assert.False(fade.fadeIn);
    }

    [Fact]
    public void FadeInDrawsFadeOutLerpsReadyGoShowsAndTheIntroScales()
    {
        var fadeIn = MainCamera(new Vector3(0, 0, -10)).gameObject.AddComponent<FadeIn>();
        fadeIn.fadeTexture = new Texture2D(1, 1);
        Engine.RunSeconds(3.9f);
        // FadeIn draws nothing for its first four seconds.
        Assert.DoesNotContain(Engine.Gui, g => g.kind == "DrawTexture");
        Engine.RunSeconds(0.2f);
        Assert.InRange(Engine.Gui.Single(g => g.image == fadeIn.fadeTexture).color.a, 0.9f, 1);
        Engine.RunSeconds(1);
        Assert.InRange(Engine.Gui.Single().color.a, 0.4f, 0.6f);
        // A level button starts the fade in: the texture darkens over the two seconds before its level loads.
        Engine.Click(Clickable<LoadLevelFadeIn>("play", Vector3.zero).transform.position);
        // The new draw starts near transparent and reaches about half at one second, on its way to
        // full at the two-second load.
        Assert.InRange(Engine.Gui.Last().color.a, 0, 0.1f);
        Engine.RunSeconds(1);
        Assert.InRange(Engine.Gui.Last().color.a, 0.4f, 0.6f);

        // A scene loaded late still fades from its own start.
        Engine.Reset();
        Engine.RunSeconds(4);
        Application.LoadLevel("menu");
        Engine.Frame();
        var fadeOut = new GameObject("Fade").AddComponent<FadeOutMainCamera>();
        Engine.RunSeconds(1.5f);
        // The texture is half opaque 1.5 seconds after the scene load, not after the game start
        // four seconds earlier.
        Assert.Equal(0.5f, Engine.Gui.Single().color.a, 1);
        Engine.RunSeconds(1.6f);
        Assert.Equal(Color.white, Engine.Gui.Single().color);

        Engine.Reset();
        var ready = Sign("Ready");
        var go = Sign("Go");
        var signs = new GameObject("Signs").AddComponent<FadeReady>();
        signs.ready = ready.transform;
        signs.go = go.transform;
        Engine.RunSeconds(1.7f);
        Assert.True(ready.material.color.a > 0);
        Assert.Equal(0f, go.material.color.a);
        Engine.RunSeconds(0.8f);
        Assert.True(go.material.color.a > 0);
        Engine.RunSeconds(1.1f);
        // Both signs are gone by 3.6 seconds; Unity's == reports destroyed objects as null.
        Assert.True(ready == null && go == null);

        Engine.Reset();
        var intro = new GameObject("Background").AddComponent<GUITexture>();
        intro.gameObject.AddComponent<ScaleGuiTexture>();
        Engine.Frame();
        // The inset is 2880 by 1920 with offsets of half its size, so it is centred on the
        // texture's position.
        Assert.Equal(new Rect(-960, -640, 2880, 1920), intro.pixelInset);
    }
}
