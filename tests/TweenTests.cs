/*
 * Checks scripts that move or fade objects through iTween, stepping frames until the tweens
 * finish. Page places the strips Trucks, LevelsParent and Levels at given x positions, taps the
 * named arrows, runs half a second and reads back where each strip stands. Because a tween sets
 * its exact target value on its last frame, equality is asserted with no tolerance. The fade tests
 * read alpha from a Renderer's material or a GUITexture, the two places the fades write.
 */
using UnityEngine;
using Xunit;

public class TweenTests : HostTest
{
	static Transform Strip(string name, float x)
	{
		// Reuses a strip already in the scene, so Page can be called twice in one test.
		var strip = (GameObject.Find(name) ?? Round.Make(name)).transform;
		strip.position = new Vector3(x, 0, 0);
		return strip;
	}

	// The three strips put at the given x, the arrows tapped, and where the strips stand once the moves are over.
	static (float, float, float) Page(float trucks, float levels, float small, params string[] arrows)
	{
		var strips = new[] { Strip("Trucks", trucks), Strip("LevelsParent", levels), Strip("Levels", small) };
		foreach (var arrow in arrows) Tap<OnBtnClick>(arrow);
		Host.Frames(5, 0.1f);
		return (strips[0].position.x, strips[1].position.x, strips[2].position.x);
	}

	[Fact]
	public void EachArrowMovesItsStripOneStopAndEndsExactlyOnIt()
	{
		// Right arrows move the three strips by -20, -20 and -10, and the left arrows move them
		// back by the same steps.
		Assert.Equal((-40f, -80f, -22.5f), Page(-20, -60, -12.5f, "ArrowRight", "ArrowR", "Rarrow"));
		Assert.Equal((-20f, -60f, -12.5f), Page(-40, -80, -22.5f, "ArrowLeft", "ArrowL", "Larrow"));
	}

	[Fact]
	public void TapsAtTheEndsOfEachStripDoNothing()
	{
		// At a strip's end, the arrow toward that end does nothing: Trucks stops at 0 and -100,
		// LevelsParent at -120 and 0, and Levels at -42.5 and 0.
		Assert.Equal((0f, -120f, -42.5f), Page(0, -120, -42.5f, "ArrowLeft", "ArrowR", "Rarrow"));
		Assert.Equal((-100f, 0f, 0f), Page(-100, 0, 0, "ArrowRight", "ArrowL", "Larrow"));
	}

	[Fact]
	public void ATapWhileTheStripMovesDoesNothing()
	{
		var trucks = Strip("Trucks", 0);
		var arrow = Tap<OnBtnClick>("ArrowRight");
		// A second tap 0.15 s into the move must be ignored, so the strip ends one stop on at -20
		// rather than two.
		Host.Frame(0.15f);
		Tap(arrow);
		Assert.InRange(trucks.position.x, -40, -1);
		Host.Frames(10, 0.1f);
		Assert.Equal(-20f, trucks.position.x);
	}

	[Fact]
	public void SpringOvershootsWhereLinearDoesNot()
	{
		var levels = Strip("LevelsParent", -100);
		var small = Strip("Levels", -22.5f);
		Tap<OnBtnClick>("ArrowR");
		Tap<OnBtnClick>("Rarrow");
		// One 0.1 s frame after the taps, the spring move is past its -120 target. The linear one
		// stands at -24.5, 2 of the 10 units on its way from -22.5 to -32.5.
		Host.Frame(0.1f);
		Assert.True(levels.position.x < -120);
		Assert.Equal(-24.5f, small.position.x, 3);
	}

	[Fact]
	public void PromiseLoadingFadesSpinsAndCountsDots()
	{
		var loading = Add<PromiseLoading>("Loading");
		var logo = Add<Renderer>("Logo");
		var store = Add<Renderer>("PlayStore");
		loading.timuzlogo = logo.gameObject;
		loading.plystore = store.gameObject;
		loading.loadingTxt = Add<TextMesh>("Text");
		loading.thisCam = Add<Camera>("Camera");
		// After the first quarter second, the store logo is at alpha 0 and the text shows one dot,
		// while the logo has only begun fading in.
		Host.Frame(0.25f);
		Assert.Equal((0f, "Loading."), (store.material.color.a, loading.loadingTxt.text));
		Assert.Equal((Color.white, Color.black), (loading.thisCam.backgroundColor, loading.loadingTxt.color));
		Assert.InRange(logo.material.color.a, 0.01f, 0.1f);
		// The dots cycle through one, two and three: two at 1.25 s, three at 1.75 s, and one again
		// at 2.25 s. By then the logo has fully faded in and the object has turned to -27 degrees.
		Host.Frames(4, 0.25f);
		Assert.Equal("Loading..", loading.loadingTxt.text);
		Host.Frames(2, 0.25f);
		Assert.Equal("Loading...", loading.loadingTxt.text);
		Host.Frames(2, 0.25f);
		Assert.Equal("Loading.", loading.loadingTxt.text);
		Assert.Equal(1f, logo.material.color.a);
		Assert.Equal(-27f, loading.transform.rotation.eulerAngles.z);
	}

	[Fact]
	public void AnimateMePulsesItsAlpha()
	{
		var renderer = Add<Renderer>("Pulse");
		renderer.gameObject.AddComponent<animateMe>();
		// The alpha is expected at 0.5 after 1 s, back at 1 after 2.25 s, and at 0.5 again at 3.25
		// s.
		Host.Frames(4, 0.25f);
		Assert.Equal(0.5f, renderer.material.color.a);
		Host.Frames(5, 0.25f);
		Assert.Equal(1f, renderer.material.color.a);
		Host.Frames(4, 0.25f);
		Assert.Equal(0.5f, renderer.material.color.a);
	}

	[Fact]
	public void BlackAlphaFadesOut()
	{
		var renderer = Add<Renderer>("Black");
		renderer.gameObject.AddComponent<blackAlpha>();
		// Expected at 0.75 after 0.2 s and at 0 after 0.4 s.
		Host.Frame(0.2f);
		Assert.Equal(0.75f, renderer.material.color.a, 3);
		Host.Frame(0.2f);
		Assert.Equal(0f, renderer.material.color.a);
	}

	[Fact]
	public void PixelMeRisesFadesAndGoes()
	{
		var texture = Add<GUITexture>("Coin");
		// The texture starts invisible. After one frame it is expected at full alpha with a 96 by
		// 96 inset, faded to 0 by 1 s, risen to one of the listed heights by 1.5 s, and destroyed
		// at 2.25 s but not yet at 2 s.
		texture.color.a = 0;
		texture.gameObject.AddComponent<pixelMe>();
		Host.Frame(0.25f);
		Assert.Equal((new Rect(0, 0, 96, 96), 1f), (texture.pixelInset, texture.color.a));
		Host.Frames(3, 0.25f);
		Assert.Equal(0f, texture.color.a);
		Host.Frames(2, 0.25f);
		Assert.Contains(texture.transform.position.y, new[] { 0.85f, 0.8f, 0.75f });
		Host.Frames(2, 0.25f);
		Assert.True(texture);
		Host.Frame(0.25f);
		Assert.True(texture == null);
	}
}
