// The host: does Unity's part for the game's menu scene. It builds the objects the scene holds, runs
// the first frame, then reads "click NAME" and "key KEY" lines, running a frame after each and
// printing the controller's active children.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		GameObject root = LoadScene();
		string line;
		while(!Engine.quit && (line = Console.ReadLine()) != null)
			Console.WriteLine(Step(root, line));
	}

	/// <summary>
	/// Builds the scene and runs its first frame; returns the object carrying gameplayProperties.
	/// </summary>
	public static GameObject LoadScene()
	{
		Engine.NewScene();
		GameObject root = new GameObject("UI Root");
		gameplayProperties game = root.AddComponent<gameplayProperties>();
		game.mainMenu = Child(root, "MainMenu");
		game.playButton = Button(game.mainMenu, "PlayButton", game.MainCharacterScreen);
		Button(game.mainMenu, "SoundButton", game.SoundButtonOnOff);
		Button(game.mainMenu, "FacebookButton", game.facebook);
		game.DialogPanel = Child(root, "DialogPanel");
		GameObject moreAppsPanel = Child(root, "MoreAppsPanel");
		game.crossOnMoreApps = Button(moreAppsPanel, "Cross", null);
		moreAppsPanel.SetActive(false);

		game.selectionMenu = Child(root, "MainCharacterSelectionPanel");
		Child(game.selectionMenu, "PreviousButton").AddComponent<UIEventTrigger>();
		EventDelegate.Callback[] starts = { game.StartChar1, game.StartChar2, game.StartChar3, game.StartChar4 };
		for(int i = 0; i < 4; i++)
			Button(game.selectionMenu, "char" + (i + 1), starts[i]).AddComponent<BoxCollider>();
		game.selectionMenu.SetActive(false);
		game.char1Gameplay = PlayPanel(root, 1);
		game.char2Gameplay = PlayPanel(root, 2);
		game.char3Gameplay = PlayPanel(root, 3);
		game.char4Gameplay = PlayPanel(root, 4);

		GameObject services = new GameObject("Services");
		SoundManager sound = services.AddComponent<SoundManager>();
		sound.backGroundMusic = Child(services, "Music").AddComponent<AudioSource>();
		sound.buttonClickSound = Child(services, "Click").AddComponent<AudioSource>();
		sound.audioSource2 = Child(services, "Sound2").AddComponent<AudioSource>();
		sound.audioSource3 = Child(services, "Sound3").AddComponent<AudioSource>();
		services.AddComponent<GoogleMobileAdsDemoScript>();
		services.AddComponent<MoreApps>().moreAppsPanel = moreAppsPanel;
		Engine.RunFrame();
		return root;
	}

	/// <summary>
	/// Does one input line, runs a frame, and names the controller's active children.
	/// </summary>
	public static string Step(GameObject root, string line)
	{
		if(line.StartsWith("click "))
		{
			GameObject target = GameObject.Find(line.Substring(6));
			if(target)
				target.SendMessage("OnClick");
		}
		else if(line.StartsWith("key "))
			Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), line.Substring(4)));
		Engine.RunFrame();
		List<string> active = new List<string>();
		foreach(Transform child in root.transform)
			if(child.gameObject.activeSelf)
				active.Add(child.gameObject.name);
		return "Active: " + string.Join(", ", active);
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	static GameObject Button(GameObject parent, string name, EventDelegate.Callback click)
	{
		GameObject button = Child(parent, name);
		UIButton control = button.AddComponent<UIButton>();
		if(click != null)
			control.onClick.Add(new EventDelegate(click));
		return button;
	}

	static GameObject PlayPanel(GameObject root, int character)
	{
		GameObject panel = Child(root, "MainGamePlayPanelForCharacter" + character);
		Child(panel, "PreviousButton").AddComponent<UIEventTrigger>();
		return panel;
	}
}
