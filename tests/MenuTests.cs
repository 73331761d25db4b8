/*
 * xUnit tests that drive the menu scene through Program.Step and check the UI root's active
 * children and what the scene writes to the console. xUnit makes a new instance for each test, so
 * the constructor redirects Console output into that test's own StringWriter and rebuilds the
 * scene with LoadScene, which clears the engine's static state through Engine.NewScene. Run feeds
 * its lines in order and returns the active list after the last one. Count tallies how often a
 * text was logged, so tests can check how many times an ad was shown or a sound played.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scene is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	private StringWriter output = new StringWriter();
	private GameObject root;

	public MenuTests()
	{
		Console.SetOut(output);
		root = Program.LoadScene();
	}

	private string Run(params string[] lines)
	{
		string active = null;
		foreach(string line in lines)
			active = Program.Step(root, line);
		return active;
	}

	private int Count(string text)
	{
		// Splitting on the text gives one more piece than it has occurrences: "a x b x" split on
		// "x" gives three pieces, so the count is 2.
		return output.ToString().Split(new string[] { text }, StringSplitOptions.None).Length - 1;
	}

	[Fact]
	public void StartUpHidesThePlayPrefabsAndLoadsTheBanner()
	{
		// An empty line matches neither prefix, so it only runs a frame and reports the active
		// list.
		Assert.Equal("Active: MainMenu, DialogPanel", Run(""));
		Assert.Contains("6300978111 loaded", output.ToString());
	}

	[Fact]
	public void PlayOpensTheSelectionInPlaceOfTheMenuAndDialog()
	{
		Assert.Equal("Active: MainCharacterSelectionPanel(Clone)", Run("click PlayButton"));
	}

	[Fact]
	public void ACharacterStartsInPlaceOfTheSelection()
	{
		Assert.Equal("Active: MainGamePlayPanelForCharacter2(Clone)", Run("click PlayButton", "click char2"));
	}

	[Fact]
	public void BackShowsTheMenuBannerAndMusicAndLeavesNoClone()
	{
		Assert.Equal("Active: MainMenu", Run("click PlayButton", "click PreviousButton"));
		foreach(Transform child in root.transform)
			Assert.DoesNotContain("(Clone)", child.gameObject.name);
		Assert.Contains("6300978111 shown", output.ToString());
		Assert.Contains("AudioSource.Stop Sound2", output.ToString());
		Assert.Contains("AudioSource.Stop Sound3", output.ToString());
		Assert.Contains("AudioSource.Play Music", output.ToString());
	}

	[Theory]
	[InlineData("click MainGamePlayPanelForCharacter1(Clone)/PreviousButton")]
	[InlineData("key Escape")]
	public void BackOnAPlayPanelReturnsToTheSelection(string back)
	{
		Assert.Equal("Active: MainCharacterSelectionPanel(Clone)", Run("click PlayButton", "click char1", back));
		Assert.Contains("6300978111 shown", output.ToString());
		Assert.Equal("Active: MainMenu", Run("click PreviousButton"));
	}

	[Fact]
	public void EachOpeningOfTheSelectionShowsAnInterstitial()
	{
		Run("click PlayButton", "click PreviousButton", "click PlayButton");
		Assert.Equal(2, Count("1033173712 shown"));
	}

	[Fact]
	public void SoundButtonTogglesTheClick()
	{
		Run("click SoundButton", "click PlayButton", "click PreviousButton");
		Assert.DoesNotContain("AudioSource.Play", output.ToString());
		Run("click SoundButton", "click PlayButton");
		Assert.Equal(1, Count("AudioSource.Play Click"));
	}

	[Fact]
	public void EscapeOnTheMainMenuOffersMoreAppsWhoseCrossQuitsOnce()
	{
		Assert.Equal("Active: MainMenu, DialogPanel, MoreAppsPanel", Run("key Escape", "key Escape"));
		Assert.False(Engine.quit);
		Run("click Cross");
		Assert.Equal(1, Count("Application.Quit"));
	}

	[Fact]
	public void EscapeWithNoMoreAppsQuitsAtOnce()
	{
		// Set after LoadScene, whose first frame already ran MoreApps.Awake, so the value holds
		// for this test; the next test's new scene runs a fresh Awake that sets it again.
		MoreApps.moreAppsFound = false;
		Run("key Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void EscapeOnTheSelectionGoesBackThenOffersMoreApps()
	{
		Assert.Equal("Active: MainMenu", Run("click PlayButton", "key Escape"));
		Assert.Equal("Active: MainMenu, MoreAppsPanel", Run("key Escape"));
		Assert.False(Engine.quit);
	}

	[Fact]
	public void FacebookOpensThePage()
	{
		Run("click FacebookButton");
		Assert.Contains("Application.OpenURL https://www.facebook.com/", output.ToString());
	}
}
