// The build order and each scene's objects: what the scripts look up by name, with the components
// they get, placed where the scripts expect them, and the object holding the scene's script. The
// level index is the number in the script's name; the other indexes hold no scene in this code.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static partial class Program
{
	static Program()
	{
		// Only these level indexes build a scene. The level-one script loads index 2, and the
		// checkup scene's Next_Button loads index 4, but neither index has an entry here.
		Engine.levels = new Dictionary<int, Action> { { 0, MainMenuScene }, { 1, SceneOneScene }, { 3, SceneThreeScene },
			{ 5, SceneFiveScene }, { 8, Scene8Scene }, { 9, Scene9Scene }, { 10, Scene10Scene }, { 11, LastSceneScene } };
		// Each name's position in this list is fixed by the order in which the names are added.
		// "blank" comes first, "gift-1" to "gift-17" follow it, and "text-1" comes right after
		// "gift-17".
		tk2dSprite.names.Add("blank");
		tk2dSprite.names.AddRange(Enumerable.Range(1, 17).Select(n => "gift-" + n));
		tk2dSprite.names.AddRange("text-1 text-2 face-1 face-2 bg-checker-1 red_u purple_u pink_u green_u red_b purple_b pink_b green_b".Split(' '));
	}
	
	/// <summary>
	/// Components are added in the order given. The Vector2 position leaves z at 0.
	/// </summary>
	static GameObject Add(string name, float x, float y, params Type[] types)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector2(x, y);
		foreach (Type type in types)
			go.AddComponent(type);
		return go;
	}
	
	/// <summary>
	/// The sprite keeps a white tint, and only alpha varies. An alpha of 0 builds it hidden.
	/// </summary>
	static GameObject Sprite(string name, float x, float y, float alpha = 1)
	{
		GameObject go = Add(name, x, y, typeof(tk2dSprite));
		go.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
		return go;
	}
	
	/// <summary>
	/// A hidden hint, with its effect held disabled until the scene enables it.
	/// </summary>
	static GameObject Hint(string name, float x, float y, Type effect = null)
	{
		GameObject go = Sprite(name, x, y, 0);
		if (effect != null)
			((Behaviour)go.AddComponent(effect)).enabled = false;
		return go;
	}
	
	/// <summary>
	/// The BoxCollider is what lets the tool be clicked or dragged.
	/// </summary>
	static GameObject Tool(string name, float x, float y)
	{
		return Add(name, x, y, typeof(tk2dSprite), typeof(BoxCollider));
	}
	
	static GameObject Button(string name, float x, float y, GameObject target, string action)
	{
		// Tool runs first so the button's object already has its collider.
		GameObject go = Tool(name, x, y);
		go.AddComponent<tk2dButton>().targetObject = target;
		go.GetComponent<tk2dButton>().ActionDown = action;
		return go;
	}
	
	static void Sounds(params string[] names)
	{
		foreach (string name in names)
			Add(name, 0, 0, typeof(AudioSource));
	}
	
	static void MainMenuScene()
	{
		GameObject menu = Add("Main_Menu", 0, 0, typeof(MainMenu), typeof(Links_Fun));
		Sprite("Tray", 0, -10);
		Sprite("Medical2", -10, 1.16f);
		Sprite("Title1", 0, 8);
		Button("Play_Button", 0, -8, menu, "play_btn");
		Button("More_Button", 2.31f, -8, menu, "more_btn");
		Button("Privacy_policy", -2.3f, -8, menu, "privacy_btn");
		Sprite("Red", 0, 0, 0);
		Sounds("Button_Sound");
	}
	
	static void SceneOneScene()
	{
		GameObject scene = Add("Scene_1", 0, 0, typeof(SceneOne));
		// The organ buttons sit one page apart on this strip, so moving the strip pages them. For
		// example, at a strip x of -6.41, Heart is at 0.
		Transform strip = Add("Objects_Container", 0, 0).transform;
		Button("Brain", 0, 0, scene, "brain_btn").transform.parent = strip;
		Button("Heart", 6.41f, 0, scene, "heart_btn").transform.parent = strip;
		Button("Lungs", 12.25f, 0, scene, "lungs_btn").transform.parent = strip;
		Button("Stomach", 18.73f, 0, scene, "stomach_btn").transform.parent = strip;
		Button("Next", 7, -3, scene, "next");
		Button("Back", -7, -3, scene, "back");
		Sounds("Button_Sound", "Selection_Sound");
	}
	
	/// <summary>
	/// Each tool's drop spot is where its hint points; Hand_Collider counts only once the scene
	/// enables it.
	/// </summary>
	static void SceneThreeScene()
	{
		GameObject scene = Add("Scene_3", 0, 0, typeof(SceneThree));
		GameObject line = Sprite("Heart_Line", 2.15f, -0.64f);
		// GameObject.Find skips inactive objects, so the script is handed Heart_Line through
		// heart_line instead.
		line.SetActive(false);
		scene.GetComponent<SceneThree>().heart_line = line;
		Sprite("Face", 0, 1.5f).GetComponent<tk2dSprite>().SetSprite("face-1");
		Tool("Thermameter", 0.05f, -8);
		Hint("Thermameter_Indication", -0.245f, 3.1f);
		// Each drop collider sits about one unit below its indication. For example, the mask's
		// indication is at y 2.74 and its collider at y 1.74.
		Add("Thermameter_Collider", -0.245f, 2.103f, typeof(BoxCollider));
		Add("Text1", 0.94f, 2.5f, typeof(tk2dTextMesh));
		Tool("Mask", -10, -3.94f);
		Hint("Mask_Indication", -0.31f, 2.74f);
		Add("Mask_Collider", -0.31f, 1.74f, typeof(BoxCollider));
		Transform bp = Sprite("Bp_Machine", -12, -3.68f).transform;
		// Parenting the pump and both readouts to the machine keeps them moving with it.
		GameObject pump = Button("Bp_Pump", -11, -3.68f, scene, "bp_checker_btn");
		pump.AddComponent<tk2dSpriteAnimator>();
		pump.transform.parent = bp;
		Add("Upper_Bp", -12, -3.38f, typeof(tk2dTextMesh)).transform.parent = bp;
		Add("Lower_Bp", -12, -3.98f, typeof(tk2dTextMesh)).transform.parent = bp;
		Hint("Bp_Indication", -1.01f, -2.68f, typeof(DownArrowEffect));
		Tool("Heart_Checker", -10, -6.1f);
		Hint("Heart_Indication", 0.06f, -3.47f, typeof(ScaleBtnEffect));
		Add("Heart_Collider", 0.06f, -3.47f, typeof(BoxCollider));
		Sprite("Heart_Machine", 10, -0.64f);
		Tool("Injection", -1.11f, -8).AddComponent<tk2dSpriteAnimator>();
		Tool("Injection_Filler", 1.34f, -8);
		Sprite("Injection_Bg", 10, -0.66f);
		Hint("Injection_Indication1", -0.03f, 0.8f);
		Add("Injection_Collider", -0.03f, -0.2f, typeof(BoxCollider));
		Hint("Filler_Indication", -0.35f, 1.01f);
		Add("Filler_Collider", -0.35f, 0.01f, typeof(BoxCollider));
		Hint("Injection_Indication2", -0.41f, 0.32f, typeof(DownArrowEffect));
		Hint("Injection_Indication3", -2.21f, -1.47f);
		// Hand_Collider starts disabled, so a drop onto it has no effect until the scene enables
		// it.
		Add("Hand_Collider", -2.21f, -2.47f, typeof(BoxCollider)).GetComponent<BoxCollider>().enabled = false;
		Button("Head_Scanner", 6, 0, scene, "head_scanner_btn").AddComponent<ScaleBtnEffect>();
		Button("Next_Button", 10, 3.09f, scene, "next_btn");
		Sounds("Position_Sound", "Pumping", "Button_Sound", "Pump_Sound", "Beat_Checker_Sound", "Hurt");
	}
	
	static void SceneFiveScene()
	{
		GameObject scene = Add("Scene_5", 0, 0, typeof(SceneFive));
		// "balloon" gets the upper, body and gift parts, while "empty" gets only upper and body.
		scene.GetComponent<SceneFive>().Balloons = new GameObject[] { Balloon("balloon", 3), Balloon("empty", 2) };
		Sprite("D_intro", 0, 10);
		Transform menu = Sprite("Paused_Menu", -6, 0).transform;
		Button("Home", -6, 1, scene, "home").transform.parent = menu;
		Button("Restart", -6, -1, scene, "restart").transform.parent = menu;
		Transform board = Sprite("D_final", 0, 12).transform;
		string[] actions = { "home", "restart", "rate", "more", "next" };
		// Each button is named after its action. Child order follows the array, so child 4 is
		// "next".
		for (int n = 0; n < 5; n++)
			Button(actions[n], n - 2, 11, scene, actions[n]).transform.parent = board;
		Add("score", 6, 4, typeof(tk2dTextMesh));
		Add("time", -6, 4, typeof(tk2dTextMesh));
		Add("parent", 0, 0);
		Add("balloonParticle", 0, 0, typeof(ParticleSystem));
		Sprite("gift_new", 0, 12);
		Sounds("s_pop");
	}
	
	/// <summary>
	/// A prefab: built, then taken out of the scene, so only its clones run.
	/// </summary>
	static GameObject Balloon(string tag, int parts)
	{
		// Everything added after this count is the balloon and its parts. Nothing else may be
		// added here, or it would be removed from Engine.objects too.
		int count = Engine.objects.Count;
		GameObject balloon = Add(tag, 0, 0, typeof(BoxCollider), typeof(DestroyBallon));
		// The tag is what clones are found and told apart by.
		balloon.tag = tag;
		foreach (string part in new string[] { "upper", "body", "gift" }.Take(parts))
			Sprite(part, 0, 0).transform.parent = balloon.transform;
		Engine.objects.RemoveRange(count, Engine.objects.Count - count);
		return balloon;
	}
	
	static void Scene8Scene()
	{
		GameObject scene = Add("Scene_8", 0, 0, typeof(Scene8));
		Sprite("Text", -0.01f, 10).GetComponent<tk2dSprite>().SetSprite("text-1");
		Button("Home_Button", -2.37f, -8, scene, "home_btn");
		Button("Rate_Button", 0.04f, -8, scene, "rate_btn");
		Button("Replay_Button", 2.39f, -8, scene, "replay_btn");
		Sounds("Button_Sound");
	}
	
	static void Scene9Scene()
	{
		GameObject scene = Add("Scene_9", 0, 0, typeof(Scene9));
		Hint("X_Ray_Indication", 0.59f, -2.06f);
		Add("X_Ray_Collider", 0.59f, -3.06f, typeof(BoxCollider));
		Tool("X_Ray_Machine", 5, -3);
		Sprite("X_Ray", 0, 1, 0);
		// A zero scale keeps the report invisible until the scene scales it up to 1.
		Sprite("Report", -5, 1).transform.localScale = new Vector3(0, 0);
		Button("Next_Button", 10, 3.03f, scene, "next_btn");
		Sounds("Position_Sound", "Button_Sound");
	}
	
	static void Scene10Scene()
	{
		GameObject scene = Add("Scene_10", 0, 0, typeof(Scene10));
		Hint("Medicine_Indication", -0.32f, 1.22f);
		Add("Medicine_Collider", -0.32f, 0.22f, typeof(BoxCollider));
		Tool("Medicine3", 4, -3);
		Button("Next_Button", 10, 3, scene, "next_btn");
		Sounds("Position_Sound", "Button_Sound");
	}
	
	static void LastSceneScene()
	{
		Add("Last_Scene", 0, 0, typeof(LastScene));
		// The prompt starts out of view at y 10.
		Add("Rate_Prompt", 0, 10, typeof(tk2dSprite), typeof(RateUSDailouge));
	}
}
