// One test a job, played through the start's scenes with the start's own commands, and tests of the
// rules those jobs rest on.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays each scene through Program.Command's text commands (load, wait, click, drag, key) and
/// checks what the scene leaves behind: object positions and scales, sprite names and alphas,
/// text-mesh strings, Application.loadedLevel, and the console lines the stubs print, such as
/// "sound: … plays", "url opened: …" and "advert requested: …". Play captures console output per
/// call, so an output assertion sees only the commands of the Play call that returned it. Scene
/// state is shared and static, so every test opens with a load command, and GameManager.Instance is
/// preset only where a test checks that a load resets it. Objects are found by name, or for
/// balloons by DestroyBallon component and tag in Engine.objects.
/// </summary>
public class JobTests
{
	static string Play(params string[] commands)
	{
		// Console.SetOut swaps the writer for every later write, so each call returns only its own
		// commands' lines and earlier text stays in the previous writer.
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands)
			Program.Command(command);
		return output.ToString();
	}
	
	static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}
	
	static tk2dSprite Sprite(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>();
	}
	
	static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dTextMesh>().text;
	}
	
	static GameObject[] Balloons()
	{
		// Balloons are found by component, not tag, so both "balloon" and "empty" tagged ones are
		// counted.
		return Engine.objects.Where(o => o.GetComponent<DestroyBallon>() != null).ToArray();
	}
	
	/// <summary>
	/// Waits for a balloon with the tag and moves it where no other balloon is.
	/// </summary>
	static GameObject Balloon(string tag)
	{
		GameObject balloon = null;
		// The assignment in the condition ends the loop once a tagged object exists; LastOrDefault
		// takes the newest one in Engine.objects. With up to 30 one-second waits, a balloon
		// spawned after the third wait stops the loop at n = 3.
		for (int n = 0; n < 30 && (balloon = Engine.objects.LastOrDefault(o => o.tag == tag)) == null; n++)
			Play("wait 1");
		// The tests click at "6 0", so the chosen balloon is moved there, clear of the others, for
		// the click's raycast to hit it alone.
		balloon.transform.position = new Vector2(6, 0);
		return balloon;
	}
	
	[Fact]
	public void MainMenuPlaysItsIntroFlashesAndFollowsItsButtons()
	{
		Play("load 0", "wait 0.6");
		// At 0.6 s the intro's Red flash is part way, at alpha 0.35.
		Assert.Equal(0.35f, Sprite("Red").color.a);
		Play("wait 2.4");
		Assert.Equal(new Vector3(0, -4), At("Tray"));
		Assert.Equal(new Vector3(-2.83f, 1.16f), At("Medical2"));
		Assert.Equal(new Vector3(0, 2.15f), At("Title1"));
		Assert.Equal(new Vector3(-2.3f, -2.61f), At("Privacy_policy"));
		string output = Play("click 2.31 -2.61", "wait 1", "click -2.3 -2.61", "wait 1");
		Assert.Contains("url opened: https://play.google.com/store/apps/developer?id=Tab+2+Fun", output);
		Assert.Contains("url opened: https://example.com/privacy-policy", output);
		output = Play("click 0 -2.28", "wait 1");
		Assert.Contains("sound: Button_Sound plays", output);
		Assert.Equal(1, Application.loadedLevel);
	}
	
	[Fact]
	public void OrganChoicePagesTheStripAndRecordsTheChoice()
	{
		// Preset to 2 so the assertion below shows that loading level 1 resets the choice to 0.
		GameManager.Instance.selection = 2;
		Play("load 1", "wait 0.1");
		Assert.Equal(0, GameManager.Instance.selection);
		// Each press on the right arrow pages the strip left; the repeated -18.73 shows a press on
		// the last page moves nothing.
		foreach (float page in new float[] { -6.41f, -12.25f, -18.73f, -18.73f })
		{
			Play("click 7 -3", "wait 0.5");
			Assert.Equal(page, At("Objects_Container").x);
		}
		string output = Play("click 0 0", "wait 1");
		Assert.Equal(4, GameManager.Instance.selection);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Contains("sound: Selection_Sound plays", output);
		Assert.Contains("advert requested: ads", output);
	}
	
	[Fact]
	public void OrganStripStaysAtItsFirstPageAndIgnoresAPressWhileMoving()
	{
		Play("load 1", "click -7 -3", "wait 0.5");
		Assert.Equal(0, At("Objects_Container").x);
		// The second press arrives while the strip is still moving, so it is ignored and the strip
		// advances one page only.
		Play("click 7 -3", "click 7 -3", "wait 0.5");
		Assert.Equal(-6.41f, At("Objects_Container").x);
		Play("key Escape");
		Assert.Equal(0, Application.loadedLevel);
	}
	
	[Fact]
	public void CheckupChainRunsFromTheThermometerToNext()
	{
		Play("load 3", "wait 1.2", "drag 0.05 -3.94 -0.245 2.103", "wait 9");
		Assert.Equal("99", Text("Text1"));
		Play("drag 0 -3.94 -0.31 1.74", "wait 4.5", "click -1.01 -3.68", "wait 10");
		Assert.Equal("130", Text("Upper_Bp"));
		Assert.Equal("80", Text("Lower_Bp"));
		string output = Play("drag -0.23 -6.1 0.06 -3.47", "wait 7", "drag -1.11 -3.94 -0.03 -0.2", "wait 1",
			"drag 1.34 -3.85 -0.35 0.01", "wait 1.5", "click -0.6958114 -0.9183093", "wait 4.5", "drag -0.6530918 -3.864637 -2.21 -2.47", "wait 1");
		Assert.Contains("sound: Beat_Checker_Sound plays", output);
		Assert.Equal("face-2", Sprite("Face").CurrentSprite.name);
		output = Play("wait 4");
		Assert.Equal("face-1", Sprite("Face").CurrentSprite.name);
		Assert.Contains("sound: Hurt plays", output);
		Assert.Equal(new Vector3(2.74f, 3.09f), At("Next_Button"));
		output = Play("click 2.74 3.09", "wait 1");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Contains("advert requested: ads", output);
	}
	
	[Fact]
	public void CheckupToolOffItsSpotWaitsAndTheHeadScannerBringsNext()
	{
		// Dropped off its spot, the thermometer stays where it was left, shows no reading and
		// keeps its hint visible.
		Play("load 3", "wait 1.2", "drag 0.05 -3.94 4 0", "wait 2");
		Assert.Equal("", Text("Text1"));
		Assert.Equal(new Vector3(4, 0), At("Thermameter"));
		Assert.Equal(1, Sprite("Thermameter_Indication").color.a);
		Play("click 6 0", "wait 4.5");
		Assert.Equal(new Vector3(3.2f, 3.5f, 1), GameObject.Find("Head_Scanner").transform.localScale);
		Assert.Equal(new Vector3(2.68f, 2.57f), At("Next_Button"));
	}
	
	[Fact]
	public void BalloonGameSpawnsCountsDownAndScoresTheClickedGift()
	{
		Play("load 5", "wait 8");
		Assert.Equal(new Vector3(-4.2f, 0), At("Paused_Menu"));
		Assert.Equal("57", Text("time"));
		GameObject balloon = Balloon("balloon");
		GameObject[] before = Balloons();
		string output = Play("click 6 0");
		// Intersect(before) drops balloons spawned during the click, so equality with the old set
		// minus the clicked one proves that exactly that balloon was removed.
		Assert.Equal(before.Where(o => o != balloon), Balloons().Intersect(before));
		Assert.Equal("1/25", Text("score"));
		Assert.Contains("sound: s_pop plays", output);
	}
	
	[Fact]
	public void EmptyBalloonGivesNoPointAndARisenBalloonIsRemoved()
	{
		Play("load 5", "wait 8");
		GameObject balloon = Balloon("empty");
		GameObject[] before = Balloons();
		Play("click 6 0");
		Assert.Equal(before.Where(o => o != balloon), Balloons().Intersect(before));
		Assert.Equal("0/25", Text("score"));
		GameObject risen = Balloon("balloon");
		// At y = 6 the balloon is above the view, and within 1.1 s it must leave Engine.objects.
		risen.transform.position = new Vector2(0, 6);
		Play("wait 1.1");
		Assert.DoesNotContain(risen, Engine.objects);
	}
	
	[Fact]
	public void BalloonRoundEndsAtTimeZeroUnderTwentyFiveAndAtTwentyFive()
	{
		Play("load 5", "wait 72");
		Assert.Equal("0", Text("time"));
		// The precision argument rounds both sides to one decimal place, so tweens that end close
		// to their target still match.
		Assert.Equal(0, At("D_final").y, 1);
		// Child 4 of D_final is scaled to 0 when the round is lost and to 1 when 25 is reached.
		Assert.Equal(0, GameObject.Find("D_final").transform.GetChild(4).localScale.x, 1);
		Assert.Equal(-6, At("Paused_Menu").x, 1);
		Play("load 5");
		Balloon("balloon");
		// Preset to 24 so one pop reaches 25 and ends the round early.
		GameObject.Find("Scene_5").GetComponent<SceneFive>().ScoreCounter = 24;
		Play("click 6 0", "wait 8");
		// A balloon count that stays equal over two more seconds shows spawning stopped once the
		// round ended.
		int count = Balloons().Length;
		Play("wait 2");
		Assert.Equal(count, Balloons().Length);
		Assert.Equal("25/25", Text("score"));
		Assert.Equal(0, At("D_final").y, 1);
		Assert.Equal(1, GameObject.Find("D_final").transform.GetChild(4).localScale.x);
		Assert.Equal(-6, At("Paused_Menu").x, 1);
	}
	
	[Fact]
	public void XRayMachineOnItsSpotShowsThePictureThenTheReport()
	{
		Play("load 9", "wait 1");
		Assert.Equal(1, Sprite("X_Ray_Indication").color.a);
		// Dropped near its spot, the machine snaps to (-0.11, -3.09), hides its hint and shows the
		// picture.
		Play("drag 5 -3 0.59 -3.06", "wait 1.5");
		Assert.Equal(0, Sprite("X_Ray_Indication").color.a);
		Assert.Equal(1, Sprite("X_Ray").color.a);
		Assert.Equal(new Vector3(-0.11f, -3.09f), At("X_Ray_Machine"));
		Play("wait 3");
		Assert.Equal(1, GameObject.Find("Report").transform.localScale.x);
		Play("click 2.64 3.03", "wait 1");
		Assert.Equal(10, Application.loadedLevel);
	}
	
	[Fact]
	public void MedicineOffItsSpotWaitsAndOnItShrinksAway()
	{
		Play("load 10", "wait 1", "drag 4 -3 3 3", "wait 1");
		Assert.Equal(new Vector3(3, 3), At("Medicine3"));
		Assert.Equal(1, Sprite("Medicine3").color.a);
		Play("drag 3 3 -0.32 0.22", "wait 2");
		Assert.Equal(0, Sprite("Medicine3").color.a);
		Assert.Equal(0.2f, GameObject.Find("Medicine3").transform.localScale.x);
		Play("click 2.64 3", "wait 1");
		Assert.Equal(11, Application.loadedLevel);
	}
	
	[Fact]
	public void ResultScreenSwapsTheTextAndFollowsItsButtons()
	{
		Play("load 8", "wait 5");
		Assert.Equal("text-2", Sprite("Text").CurrentSprite.name);
		Assert.Equal(10, At("Text").y);
		Assert.Equal(new Vector3(0.04f, -3.83f), At("Rate_Button"));
		// The rate click and the next click run in one Play, so the output holds both the store
		// link and the advert request.
		string output = Play("click 0.04 -3.83", "click 2.39 -3.83", "wait 1");
		Assert.Contains("url opened: https://play.google.com/store/apps/details?id=", output);
		Assert.Contains("advert requested: ads", output);
		Assert.Equal(1, Application.loadedLevel);
	}
	
	[Fact]
	public void RatePromptComesIntoViewThreeSecondsAfterTheLevelStarts()
	{
		Play("load 11", "wait 1");
		Assert.Equal(10, At("Rate_Prompt").y);
		Play("wait 3.5");
		// By 4.5 s the prompt, off view at y = 10 after one second, has moved to the centre.
		Assert.Equal(new Vector3(0, 0), At("Rate_Prompt"));
		Play("key Escape");
		Assert.Equal(10, Application.loadedLevel);
	}
}
