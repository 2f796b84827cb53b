/*
 * Runs the example player as a child process with scripts and events, then checks words of the
 * printed states; one test instead drives LevelReset directly in this process. Play drops each
 * frame's echoed event line, so states[0] is the state after Start and the first Update, and
 * states[i] follows the i-th event. Has checks only that words are present, not order or what else
 * appears.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class PlayTests
{
	/// <summary>
	/// Five objects, each with one script; the scripts' field names wire them to further objects,
	/// which appear in the printed state.
	/// </summary>
	const string Transport = "truck:TruckDetect car1:car1park car2:car2parkk car1drive:cardrive1 car2drive:car2drive";

	// Runs the example as a fresh player; each printed state comes back as the words of its two lines.
	static string[][] Play(string args, params string[] events)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Play.dll") + " " + args)
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true
		};
		using Process player = Process.Start(start);
		// Closing input lets the player's ReadLine return null, so it ends after the last event.
		player.StandardInput.Write(string.Concat(events.Select(line => line + "\n")));
		player.StandardInput.Close();
		// Output is read to the end before waiting, so the player cannot stall on a full output
		// pipe.
		string output = player.StandardOutput.ReadToEnd();
		player.WaitForExit();
		Assert.Equal(0, player.ExitCode);
		// Each group of three lines is one frame; lines[0] echoes the event and is dropped, and
		// the other two are split into words such as "target=truck" or "car1(off)".
		return output.TrimEnd().Split('\n').Chunk(3).Select(lines => (lines[1] + " " + lines[2]).Split(' ')).ToArray();
	}

	/// <summary>
	/// Words must equal whole entries, so "car1" asserts that car1 prints with no flags at all,
	/// while "car1(off)" would not match "car1(off,kinematic)".
	/// </summary>
	static void Has(string[] state, params string[] words)
	{
		foreach (string word in words)
			Assert.Contains(word, state);
	}

	[Fact]
	public void TransportLevelPlaysToCompletion()
	{
		string[][] states = Play(Transport, "truck OnTriggerEnter carpick", "car1 OnTriggerEnter car1point", "car2 OnTriggerEnter car2point",
			"truck OnTriggerEnter exit", "car1drive OnTriggerEnter car2park", "car2drive OnTriggerEnter car1park");
		Has(states[0], "target=truck", "audioobj(loop)", "timeScale=1", "pause=False");
		Has(states[1], "target=car1", "car1", "truck(kinematic)");
		Has(states[2], "target=car2", "car1(off)");
		Has(states[3], "target=truck", "arrow=exit", "car2(off)");
		Has(states[4], "target=car1drive", "car2ontruck(off)");
		Has(states[5], "target=car2drive", "car1drive(off)");
		// Six events give seven states, the last after the final trigger.
		Has(states[6], "timeScale=0", "pause=True", "levelcompleteGUI", "car2drive(off)");
	}

	[Fact]
	public void TractorCrashFreesTheCarsAndSwapsCameras()
	{
		string[][] states = Play("truck:tracktercrash", "truck OnTriggerEnter pickpoint", "truck OnTriggerEnter exitpoint");
		Has(states[0], "car1(kinematic)", "car1cam(off)");
		Has(states[1], "car1", "car1cam", "truck(kinematic)");
		Has(states[2], "car1cam(off)", "car2cam(off)", "car1ontruckcam", "car2ontruck");
	}

	[Fact]
	public void PickCarFreesTheCarAndSwitchesCamera()
	{
		string[][] states = Play("truck:CarPointDetection", "truck OnTriggerEnter PickCar");
		Has(states[0], "car(kinematic)", "truckcam", "carcam");
		Has(states[1], "car", "truckcam(off)", "carcam", "truck(kinematic)");
	}

	[Fact]
	public void ClickZeroesTheTargetVehicleRotation()
	{
		// states[2] follows both turns; after the click only car1, the saved target, is back at
		// zero rotation.
		string[][] states = Play("button:LevelReset target=car1", "car1 turn 0 90 0", "truck turn 0 90 0", "button OnPointerClick");
		Has(states[2], "car1(rot=0,90,0)");
		Has(states[3], "car1", "truck(rot=0,90,0)");
	}

	[Fact]
	public void LevelButtonSavesLevelAndLoadsLoading()
	{
		Has(Play("menu:level_click", "menu levelbtn3")[1], "leveltoload=3", "level=loading");
	}

	[Fact]
	public void SavedLevelHidesReachedLevels()
	{
		// Main stores savedlevel=3 as an int.
		Has(Play("menu:levelselectionmanager savedlevel=3")[0], "level2(off)", "level3(off)", "level4", "level5");
	}

	[Fact]
	public void BackLoadsMainMenu()
	{
		Has(Play("menu:backntm", "menu back")[1], "level=mainmenu");
	}

	[Fact]
	public void TriggerWithAnUncheckedTagChangesNothing()
	{
		string[][] states = Play(Transport + " crash:tracktercrash pick:CarPointDetection", "truck OnTriggerEnter car1point", "car1 OnTriggerEnter carpick",
			"car2 OnTriggerEnter exit", "car1drive OnTriggerEnter car1park", "car2drive OnTriggerEnter car2park", "crash OnTriggerEnter PickCar", "pick OnTriggerEnter pickpoint");
		// Every state must equal the first one word for word, so no mismatched tag may change
		// anything.
		Assert.All(states, state => Assert.Equal(states[0], state));
	}

	[Fact]
	public void Car1ParkFiresOnlyOnce()
	{
		// The repeated car1point event is the third, so states[3] shows whether it fired again.
		string[][] states = Play(Transport, "car1 OnTriggerEnter car1point", "truck OnTriggerEnter exit", "car1 OnTriggerEnter car1point");
		Has(states[3], "target=car1drive", "car1(off)");
	}

	[Fact]
	public void LevelResetKeepsItsTargetWhenTargetNamesNoVehicle()
	{
		// This test bypasses Play, so fields are set by hand and PlayerPrefs is the stub's static
		// store in the test process.
		LevelReset reset = (LevelReset)new GameObject().AddComponent(typeof(LevelReset));
		reset.truck = new GameObject().transform;
		reset.car1 = new GameObject().transform;
		// Update is not public, so it is fetched by reflection as Send does.
		MethodInfo update = typeof(LevelReset).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic);
		PlayerPrefs.SetString("target", "car1");
		update.Invoke(reset, null);
		// "bus" names no vehicle; the click below must still zero car1, the target from the
		// previous Update.
		PlayerPrefs.SetString("target", "bus");
		update.Invoke(reset, null);
		reset.car1.eulerAngles = new Vector3(0, 90, 0);
		reset.OnPointerClick(new PointerEventData());
		Assert.Equal(0, reset.car1.eulerAngles.y);
	}

	[Fact]
	public void SavedLevelOutsideZeroToFiveHidesNothing()
	{
		Has(Play("menu:levelselectionmanager savedlevel=6")[0], "level2", "level3", "level4", "level5");
	}
}
