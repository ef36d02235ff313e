/*
 * Runs the photo scene's buttons: capture, share, and eating through a mask. The scene's script
 * sits on an object named after the scene. A share's coroutine goes on only at the end of a frame,
 * so one frame must run before the post is kept.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class FSCMainScriptTests
{
	[Fact]
	public void OpeningKeepsTheButtonsAndUnlocksTheEyeAndRibbon()
	{
		// LockInApps loads first, and PlayerPrefs stay across the scene change.
		Launch.Run("LockInApps", "FSCMainScript");
		Assert.Same(GameObject.Find("buttons"), GameManager.Instance.BtnHome);
		Assert.Same(GameObject.Find("FSCMainScript").GetComponent<FSCMainScript>(), FSCMainScript.Instance);
		Assert.False(PlayerPrefsX.GetBool("EYE_1_LOCKED") || PlayerPrefsX.GetBool("RIBBON_1_LOCKED"));
	}

	[Fact]
	public void CaptureHidesTheButtonsUntilTheScreenshotIsTaken()
	{
		Launch.Run("FSCMainScript", "CaptureButtonUp");
		Assert.False(Launch.Object("buttons").activeSelf);
		Assert.Equal("screenshot.png", Application.screenshot);
		Program.Run("screenShotCapture");
		Assert.True(GameObject.Find("buttons").activeSelf);
	}

	[Fact]
	public void TheShareReadsTheScreenAtTheFrameEndAndPostsItToThePhotos()
	{
		Launch.Run("FSCMainScript", "FacebookButtonUp");
		Assert.Null(FB.form);
		Program.Run("1");
		Assert.Equal("me/photos", FB.query);
		// Texture2D holds width × height × 3 bytes, so the 1080 × 1920 screen gives 6,220,800.
		Assert.Equal(1080 * 1920 * 3, ((byte[])FB.form.fields["image"]).Length);
		Assert.Contains("https://play.google.com/store/apps/details?id=", (string)FB.form.fields["message"]);
	}

	[Fact]
	public void AddMaskEatsOnlyInsideItsRectangleAndLetsTheEatSoundPlayOn()
	{
		StringWriter console = new StringWriter();
		TextWriter was = System.Console.Out;
		System.Console.SetOut(console);
		// Load swaps the console out while it builds the scene and then puts this writer back, so
		// only the later log lines are counted.
		Launch.Run("FSCMainScript", "AddMask:2,1");
		Assert.Null(GameObject.Find("DepthMask(Clone)"));
		Assert.False(Launch.Playing("EatSound") || Launch.Playing("Eatpartical"));
		Program.Run("AddMask:-0.5,1", "AddMask:0.5,0.7");
		System.Console.SetOut(was);
		Assert.Equal(new Vector3(-0.5f, 1), GameObject.Find("DepthMask(Clone)").transform.position);
		Assert.Single(Regex.Matches(console.ToString(), "EatSound sound started"));
		Assert.True(Launch.Playing("Eatpartical"));
		Assert.Equal(50, GameObject.Find("Eatpartical").GetComponent<Renderer>().sortingOrder);
	}
}
