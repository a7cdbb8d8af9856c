/*
 * Each test loads a station with Factory.Load and drives it with Factory.Play, the same path the
 * console start takes. The test sends console output to a StringWriter, so it can check the
 * printed ad, log and LoadLevel lines. Play swaps in a fresh writer and loads the station. Then
 * continues in the same scene and returns everything printed since that load, so its text builds
 * up across calls. Engine, the console and GameManager.Instance are static and shared, so test
 * parallelization is turned off and tests reset levelCheck themselves.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each station played through the start's own host code, as a player would.</summary>
public class StationTests
{
	/// <summary>
	/// Replaced on every Play, so Then reads only what was printed since the last load.
	/// </summary>
	static StringWriter output;

	/// <summary>Loads a station and plays commands separated by ';'; returns all it printed since the load.</summary>
	static string Play(int index, string commands)
	{
		// Console.SetOut is process-wide, so running tests in parallel would mix their output.
		output = new StringWriter();
		Console.SetOut(output);
		Assert.True(Factory.Load(index));
		return Then(commands);
	}

	/// <summary>Plays more commands in the station loaded last.</summary>
	static string Then(string commands)
	{
		// Factory.Play splits each piece on whitespace, so spaces around ';' do no harm and an
		// empty piece is skipped.
		foreach (string command in commands.Split(';'))
			Factory.Play(command);
		return output.ToString();
	}

	/// <summary>
	/// Find makes a missing object blank at the origin, so a check for (0, 0) also passes for a
	/// name the scene never placed.
	/// </summary>
	static Vector3 At(string name) => GameObject.Find(name).transform.position;

	/// <summary>
	/// A blank sprite starts at alpha 0, so 1 means the game gave it a colour.
	/// </summary>
	static float Alpha(string name) => GameObject.Find(name).GetComponent<tk2dSprite>().color.a;

	static void AssertAt(float x, float y, string name)
	{
		// Precision 2 rounds both values to two decimals before comparing them.
		Assert.Equal(x, At(name).x, 2);
		Assert.Equal(y, At(name).y, 2);
	}

	const string PartsToRig = "wait 2;drag part1 0 0;wait 1.5;drag part2 0 0;wait 1.5;drag part3 0 0;wait 1.5;drag part4 0 0;wait 11";
	const string PacksToTruck = "wait 3;drag screen1 0 0;wait 2.5;drag screen2 0 0;wait 3;drag box 3 0;wait 6";

	[Fact]
	public void MetalCuttingCutsFormsDrillsAndAsksForTheInterstitial()
	{
		// Each wait runs round(S / 0.02) frames, so "wait 30" is 1500 frames.
		Play(1, "wait 30;tap presser;wait 6;tap presser;wait 6;tap presser;wait 6;tap presser;wait 6;tap machine3;wait 5;tap machine3;wait 5");
		for (int i = 1; i <= 4; i++)
			Assert.Equal(1f, Alpha("sheetform" + i));
		string printed = Then("tap next");
		Assert.Contains("end", printed);
		Assert.Contains("AdMob: interstitial", printed);
		// EndsWith makes sure nothing printed after the load. The pending level is built at the
		// end of that frame, so later finds see the new scene.
		Assert.EndsWith("LoadLevel 2" + Environment.NewLine, printed);
	}

	[Fact]
	public void EachLaserPassCutsExactlyOnePiece()
	{
		// 0.4 s is 20 frames, and each 6.1 s pass is 305 more. After pass 2, sheetcut1 and 2 have
		// alpha 1 and sheetcut3 and 4 still have 0.
		Play(1, "wait 0.4");
		for (int pass = 1; pass <= 4; pass++)
		{
			Then("wait 6.1");
			for (int i = 1; i <= 4; i++)
				Assert.Equal(i <= pass ? 1f : 0f, Alpha("sheetcut" + i));
		}
	}

	[Fact]
	public void BoardCuttingRunsItsThreeStepsInTurn()
	{
		Play(2, "tap btn3;tap btn5;wait 3;tap btn1;wait 7");
		float before = GameObject.Find("wheel1").transform.eulerAngles.z;
		Then("wait 0.1");
		// Angles read back from 0 to 360, so the turn is normalised. For example, before 10 and
		// after 300 give (10 - 300 + 360) % 360 = 70, a turn toward lower angles within 5 frames.
		Assert.InRange((before - GameObject.Find("wheel1").transform.eulerAngles.z + 360f) % 360f, 30f, 180f);
		Then("wait 1.9");
		AssertAt(0f, 0f, "drill");
		AssertAt(0f, 0f, "press3");
		Then("tap btn3;wait 10;tap btn5;wait 6");
		Assert.Equal("ready sheet", GameObject.Find("sheetform").GetComponent<tk2dSprite>().spriteName);
		string printed = Then("tap next");
		Assert.Contains("AdMob: interstitial", printed);
		Assert.EndsWith("LoadLevel 3" + Environment.NewLine, printed);
	}

	[Fact]
	public void PartsArePlacedInAnyOrderAndRideOff()
	{
		Play(3, "tap btn3;tap btn1;wait 1;tap btn1;tap btn2;wait 3");
		Assert.Equal(9.6f, At("tk2dCamera").x, 2);
		AssertAt(-7.7f, 0.12f, "cpu1");
		Then("tap btn6;tap btn4;tap btn5;wait 7");
		AssertAt(23.42f, -1.86f, "Parts");
		string printed = Then("tap next");
		Assert.EndsWith("end" + Environment.NewLine + "LoadLevel 4" + Environment.NewLine, printed);
	}

	[Fact]
	public void TestingFailsTwiceThenPassesAndTakesTheCover()
	{
		Play(4, PartsToRig + ";drag ram -3.5 0.2;wait 3.5;drag ram 0 0;wait 11.5;"
			+ "drag card -3.5 0.2;wait 3.5;drag card -0.5 -1;wait 14.5;drag cover 10 0;wait 3");
		Assert.Equal("ok", GameObject.Find("text").GetComponent<tk2dSprite>().spriteName);
		Assert.Same(GameObject.Find("computer").transform, GameObject.Find("cover").transform.parent);
		string printed = Then("tap next");
		Assert.Contains("e n d", printed);
		Assert.EndsWith("LoadLevel 5" + Environment.NewLine, printed);
	}

	[Fact]
	public void APartReleasedAwayFromItsOutlineSpringsBack()
	{
		Play(4, "wait 2;drag part1 2 2");
		AssertAt(-3.7f, 0.19f, "part1");
		Assert.Equal(0f, Alpha("part1a"));
		Then("wait 1");
		AssertAt(0f, 0f, "part2");
	}

	[Fact]
	public void TheRamAndCardZonesOpenOnlyInTheirTurn()
	{
		Play(4, PartsToRig + ";drag ram 0 0");
		AssertAt(0f, 0f, "ram");
		// A camera still at x 0 shows that dropping the ram on the rig too early did not move the
		// scene on.
		Assert.Equal(0f, At("tk2dCamera").x, 2);
		Then("drag ram -3.5 0.2;wait 3.5;drag ram -3.5 0.2");
		AssertAt(-3.46f, 0.09f, "ram");
		Then("drag ram 0 0;wait 11.5;drag card -0.5 -1");
		AssertAt(0f, 0f, "card");
	}

	[Fact]
	public void PackingBoxesFourComputersAndSetsLevelCheck()
	{
		// levelCheck outlives scene loads and tests, so it is cleared first to prove the packing
		// scene sets it.
		GameManager.Instance.levelCheck = false;
		string printed = Play(5, "wait 3;drag pc1 0 0;wait 2.5;drag pc2 0 0;wait 2.5;drag pc3 0 0;wait 2.5;drag pc4 0 0;wait 3;"
			+ "drag box 3 0;wait 5;tap next");
		Assert.Contains("Unity Ads: video shown", printed);
		Assert.EndsWith("LoadLevel 6" + Environment.NewLine, printed);
		Assert.True(GameManager.Instance.levelCheck);
	}

	[Fact]
	public void ScreenPressIgnoresThePresserUntilTheSheetStops()
	{
		Play(6, "wait 1;tap presser;wait 1");
		AssertAt(0f, 0f, "machine2");
		Then("wait 1;tap presser;wait 7;tap presser;wait 8");
		AssertAt(7.01f, 0.04f, "pc2");
		string printed = Then("tap next");
		Assert.EndsWith("LoadLevel 8" + Environment.NewLine, printed);
	}

	[Fact]
	public void KitFixShowsKit1ThenKit2()
	{
		Play(8, "wait 3;tap presser;wait 7");
		Assert.Equal(1f, Alpha("kit1"));
		Assert.Equal(0f, Alpha("kit2"));
		Then("tap presser;wait 8");
		Assert.Equal(1f, Alpha("kit2"));
		string printed = Then("tap next");
		Assert.EndsWith("LoadLevel 9" + Environment.NewLine, printed);
	}

	[Fact]
	public void ScreenFixPressesThenTakesBothStands()
	{
		Play(9, "wait 3;tap presser;wait 7;tap presser;wait 10;drag stand1 0 0;wait 1.5;drag stand2 0 0;wait 2");
		Assert.Equal(1f, Alpha("stand2a"));
		string printed = Then("tap next");
		Assert.EndsWith("e n d" + Environment.NewLine + "LoadLevel 10" + Environment.NewLine, printed);
	}

	[Fact]
	public void LcdPackingEndsWithHomeReplayAndRate()
	{
		string printed = Play(10, PacksToTruck);
		Assert.Equal(1f, Alpha("lcd2a"));
		Assert.Equal(1f, Alpha("stand2a"));
		Assert.Contains("Chartboost: interstitial shown", printed);
		// Set beforehand, so that its being cleared after the tap can be seen.
		GameManager.Instance.levelCheck = true;
		Assert.Contains("OpenURL https://", Then("tap rate"));
		Assert.False(GameManager.Instance.levelCheck);
		GameManager.Instance.levelCheck = true;
		Assert.EndsWith("LoadLevel 6" + Environment.NewLine, Then("tap replay"));
		Assert.False(GameManager.Instance.levelCheck);
		// The replay load runs Factory.Load through Engine.LevelLoader, so level 6 is rebuilt with
		// its station script.
		Assert.NotNull(GameObject.Find("s6_Screen").GetComponent<s6_Screen>());
		// Level 0 is not in Factory's table, so the load fails and the engine stops.
		printed = Play(10, PacksToTruck + ";tap home;wait 1");
		Assert.EndsWith("LoadLevel 0" + Environment.NewLine, printed);
		Assert.True(Engine.Stopped);
	}
}
