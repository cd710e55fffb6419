// The host's part, which Unity's scenes and a phone would do: it registers the blank placeholder
// assets that the game loads by name, builds each scene's objects when SceneManager loads it, and
// turns commands read from standard input into frames, taps, tilts and collisions.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
	/// <summary>
	/// Each simulated frame lasts 0.02 seconds, so "run 50" passes 50 × 0.02 = 1 second of frame
	/// time.
	/// </summary>
	const float FrameTime = 0.02f;
	const string Usage = "commands: click|press|release NAME, run N, enter|exit OBJ TAG, tilt X, show";
	/// <summary>
	/// Guards the one-time setup in Start, so a second Start neither registers the assets again nor
	/// subscribes Build to sceneLoaded twice, which would build every scene's objects twice.
	/// </summary>
	static bool assetsAdded;

	public static void Main()
	{
		Start();
		string line;
		// Commands are read one line at a time until input runs out or Application.quitRequested
		// is set.
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			Do(line);
		}
	}

	/// <summary>
	/// Registers the assets once, then loads "Garage" and runs its first frame.
	/// </summary>
	public static void Start()
	{
		if (!assetsAdded)
		{
			assetsAdded = true;
			// Build is subscribed before the first LoadScene so the garage gets its objects.
			SceneManager.sceneLoaded += Build;
			for (int i = 0; i < 10; i++)
			{
				// The ten AI cars and the coin carry colliders so Touch can find them by tag;
				// every asset is registered under its name, the name that Resources.Load and
				// PoolManager.Get look up.
				Asset("CarAI" + i, "AI").AddComponent<Collider>();
			}
			Asset("Coin", "Coin").AddComponent<Collider>();
			for (int i = 0; i < 4; i++)
			{
				// These names match Car.name, "CarOK" + id, for cars 0 to 3.
				Asset("CarOK" + i, "Untagged");
			}
			// Build later loads this object by name as SpawnParent.prefabPoliceCar.
			Asset("CarPolice", "Police").AddComponent<CarPolice>();
			Resources.Add(new AudioClip { name = "shache" });
			Resources.Add(new AudioClip { name = "horn" });
		}
		SceneManager.LoadScene("Garage");
		Engine.Frame(FrameTime);
	}

	public static void Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		// "show" stands alone, "enter" and "exit" take an object and a tag, and every other
		// command takes one argument; "enter Player Coin" has 3 words. An unknown command gets the
		// usage line here unless it has exactly two words, in which case the default case reports
		// it.
		int arity = words[0] == "show" ? 1 : words[0] == "enter" || words[0] == "exit" ? 3 : 2;
		if (words.Length != arity)
		{
			Console.WriteLine("cannot do '" + line + "'; " + Usage);
			return;
		}
		switch (words[0])
		{
			case "click":
				Tap(words[1], true, true);
				break;
			case "press":
				Tap(words[1], true, false);
				break;
			case "release":
				Tap(words[1], false, true);
				break;
			case "run":
				int frames;
				// When parsing fails, TryParse leaves frames at 0, so the loop below runs no
				// frames.
				if (!int.TryParse(words[1], out frames))
				{
					Console.WriteLine("not a number of frames: " + words[1]);
				}
				for (int i = 0; i < frames; i++)
				{
					Engine.Frame(FrameTime);
				}
				break;
			case "tilt":
				float x;
				// Invariant culture makes "0.5" parse with a point in any locale; with tilt
				// control chosen, "tilt 0.5" moves LineCarControl sideways 0.5 × 5 = 2.5 units per
				// second.
				if (float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x))
				{
					Input.acceleration = new Vector3(x, 0, 0);
				}
				else
				{
					Console.WriteLine("not a tilt: " + words[1]);
				}
				break;
			case "enter":
				Touch(words[1], words[2], "OnTriggerEnter");
				break;
			case "exit":
				Touch(words[1], words[2], "OnTriggerExit");
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("unknown command '" + words[0] + "'; " + Usage);
				break;
		}
	}

	/// <summary>
	/// A finger on the button: pointer down, pointer up, and the click when both happen.
	/// </summary>
	static void Tap(string name, bool down, bool up)
	{
		Button button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == name);
		if (button == null || !button.interactable)
		{
			Console.WriteLine("no active, interactable button " + name);
			return;
		}
		if (down)
		{
			// "press" sends only the down event, so held controls such as pedals stay pressed
			// until a later "release".
			foreach (IPointerDownHandler handler in button.gameObject.GetComponents<IPointerDownHandler>())
			{
				handler.OnPointerDown(new PointerEventData());
			}
		}
		if (up)
		{
			foreach (IPointerUpHandler handler in button.gameObject.GetComponents<IPointerUpHandler>())
			{
				handler.OnPointerUp(new PointerEventData());
			}
		}
		// onClick fires only for "click", after the pointer-up handlers have run.
		if (down && up)
		{
			button.onClick.Invoke();
		}
	}

	/// <summary>
	/// The physics' part: the object gets the trigger message with the first active collider of the tag.
	/// </summary>
	static void Touch(string objName, string tag, string message)
	{
		GameObject obj = GameObject.Find(objName);
		// This takes the first collider with the tag that FindObjectsOfType yields, not the
		// nearest one.
		Collider other = Object.FindObjectsOfType<Collider>().FirstOrDefault(c => c.CompareTag(tag));
		if (obj == null || other == null)
		{
			Console.WriteLine(obj == null ? "no active object " + objName : "no active collider tagged " + tag);
			return;
		}
		// With DontRequireReceiver, an object that has no handler for the message ignores it. For
		// example, "enter Player Coin" makes LineCarControl count the coin and hide it through
		// PoolManager.
		obj.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
	}

	static void Show()
	{
		Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
		foreach (Text text in Object.FindObjectsOfType<Text>())
		{
			Console.WriteLine(text.name + ": " + text.text);
		}
		foreach (Image image in Object.FindObjectsOfType<Image>())
		{
			// An override sprite wins over the base sprite. With "0.##", a fill of 0.333 prints as
			// 0.33 and a fill of 1 prints as 1.
			Sprite sprite = image.overrideSprite ?? image.sprite;
			Console.WriteLine(image.name + ": " + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture) + (sprite == null ? "" : " " + sprite.name));
		}
		// Only disabled buttons are listed; any button not listed is interactable.
		foreach (Button button in Object.FindObjectsOfType<Button>().Where(b => !b.interactable))
		{
			Console.WriteLine(button.name + ": not interactable");
		}
	}

	static GameObject Asset(string name, string tag)
	{
		GameObject go = new GameObject(name) { tag = tag };
		Resources.Add(go);
		return go;
	}

	/// <summary>
	/// What each scene holds, as Unity would load it.
	/// </summary>
	static void Build(Scene scene, LoadSceneMode mode)
	{
		// Any other scene name, such as "map1" or "map2", gets the road scene's objects.
		if (scene.name == "Garage")
		{
			CarsView cars = View<CarsView>(true, "btnBack btnPlay btnNextCar btnPreCar btnBuyCar btnRate btnShare btnGetFree btnRank "
				+ "btnUpSpeed btnUpBrake btnUpFuel btnUpAcc btnLevel btnSet btnColor btnCar1 btnCar2 btnBuyCar2 btnCar3 btnBuyCar3 "
				+ "txtPlayerCoin txtCarCoin txtMaxSpeed txtMaxFuel txtBrake txtAcc txtCarCoin2 txtCarCoin3 imgSpeed imgBrake imgFuel imgAcc Lock Controller");
			// Fields that the prefix rule in Add cannot fill are set by reflection after View has
			// created the view.
			Set(cars, "objLock", Child(cars, "Lock"));
			Set(cars, "selController", Child(cars, "Controller").AddComponent<Dropdown>());
			Set(cars, "CarPos", new GameObject("CarPos").transform);
			RoadView road = View<RoadView>(false, "btnRoad1 btnRoad2 btnBuyRoad2 btnBack txtRoadCoin2 txtPlayerCoin Loading");
			road.objLoading = Child(road, "Loading");
			return;
		}

		GameObject player = new GameObject("Player");
		LineCarControl car = player.AddComponent<LineCarControl>();
		car.Body = Add(player.transform, "Body");
		car.backCamera = Add(player.transform, "BackCamera").AddComponent<Camera>();
		car.fuelAudioSource = player.AddComponent<AudioSource>();
		// Each CameraType gets a camera object named "Camera" + type, which is the name
		// GameViewPresenter.SwitchCam looks up.
		foreach (CameraType type in Enum.GetValues(typeof(CameraType)))
		{
			new GameObject("Camera" + type).AddComponent<Camera>();
		}

		GameObject spawn = new GameObject("SpawnParent");
		SpawnParent spawnParent = spawn.AddComponent<SpawnParent>();
		spawnParent.spawnCars = new[] { Add(spawn.transform, "SpawnCar"), Add(spawn.transform, "SpawnCoin") };
		spawnParent.spawnCars[0].AddComponent<SpawnCar>();
		spawnParent.spawnCars[1].AddComponent<SpawnCoin>();
		// Both spawners start inactive.
		foreach (GameObject spawner in spawnParent.spawnCars)
		{
			spawner.SetActive(false);
		}
		spawnParent.startPoint = Add(spawn.transform, "StartPoint").transform;
		spawnParent.prefabPoliceCar = (GameObject)Resources.Load("CarPolice");

		GamePlay gamePlay = new GameObject("GamePlay").AddComponent<GamePlay>();
		// There are four icons, indexed by car id, one for each Car.
		gamePlay.sprites = Enumerable.Range(0, 4).Select(i => new Sprite { name = "CarIcon" + i }).ToArray();
		gamePlay.lineCarControl = car;
		gamePlay.spawnParent = spawnParent;

		GameObject score = new GameObject("TriggerScore");
		score.AddComponent<TriggerScore>();
		score.AddComponent<AudioSource>();
		new GameObject("TriggerHideCar").AddComponent<TriggerHideCar>();
		new GameObject("TriggerHideCoin").AddComponent<TriggerHideCoin>();
		GameObject sound = new GameObject("SoundManager");
		sound.AddComponent<SoundManager>();
		sound.AddComponent<AudioSource>();

		View<GameView>(true, "btnSteerLeft btnSteerRight btnFull btnBrakeW btnThrottleW btnBrakeG btnThrottleG btnThrottleA btnBarkeA "
			+ "btnHorn btnPause btnNextCamLeft btnNextCamRight btnNextCamCenter btnNextCamBack btnNextCamForward btnRetry btnToggleReversing "
			+ "txtMisson imgFull imgNextCamLeft imgNextCamRight imgNextCamCenter imgNextCamBack imgNextCamForward");
		View<GameInfoView>(true, "txtCoins txtScore txtPassScore txtCurrentSpeed txtCurrentGear");
		PauseView pause = View<PauseView>(false, "btnResume btnShowQuit btnShowRestart btnShowSet",
			"imgQuit: btnYesQuit btnNoQuit", "imgRestart: btnYesRestart btnNoRestart",
			"imgSet: btnButton btnTilt btnWheel btnMirrors btnSound btnCloseSet txtMirrors txtSound Button Tilt Wheel");
		foreach (string scheme in new[] { "Button", "Tilt", "Wheel" })
		{
			// Button, Tilt and Wheel sit inside the inactive imgSet sub-panel, so they are reached
			// only because Child searches inactive children.
			Set(pause, "img" + scheme, Child(pause, scheme).AddComponent<Image>());
		}
		Set(pause, "sprOnOff", new[] { new Sprite { name = "on" }, new Sprite { name = "off" } });
		View<OverView>(false, "imgCrashed: btnFree btnCancel", "imgOver: imgCar txtScore txtCoins txtHightScore btnMenu btnRestart btnRank btnLevel");
	}

	/// <summary>
	/// An object holding the view T, whose panel (its ViewObject) holds the named children; a group
	/// "imgName: a b" puts a and b in an inactive sub-panel imgName.
	/// </summary>
	static T View<T>(bool shown, params string[] groups) where T : Component
	{
		GameObject go = new GameObject(typeof(T).Name);
		GameObject panel = Add(go.transform, "Panel");
		foreach (string group in groups)
		{
			// For example, "imgQuit: btnYesQuit btnNoQuit" splits into "imgQuit" and " btnYesQuit
			// btnNoQuit", so imgQuit gets an Image, is made inactive and holds both buttons. A
			// group without a colon puts its names straight on the panel.
			string[] parts = group.Split(':');
			Transform parent = panel.transform;
			if (parts.Length == 2)
			{
				GameObject sub = Add(parent, parts[0]);
				sub.SetActive(false);
				parent = sub.transform;
			}
			foreach (string name in parts.Last().Split(' ', StringSplitOptions.RemoveEmptyEntries))
			{
				Add(parent, name);
			}
		}
		// The panel's visibility is set only after all of its children exist.
		panel.SetActive(shown);
		T view = go.AddComponent<T>();
		Set(view, "ViewObject", panel);
		return view;
	}

	/// <summary>
	/// A child with a Button, Text or Image, as its name's prefix says.
	/// </summary>
	static GameObject Add(Transform parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		// The prefixes are checked in order; names such as "Lock", "Panel" or "Body" get no UI
		// component.
		if (name.StartsWith("btn"))
		{
			go.AddComponent<Button>();
		}
		else if (name.StartsWith("txt"))
		{
			go.AddComponent<Text>();
		}
		else if (name.StartsWith("img"))
		{
			go.AddComponent<Image>();
		}
		return go;
	}

	static GameObject Child(Component root, string name)
	{
		// Passing true includes inactive objects, so hidden panels and sub-panels are searched
		// too.
		return root.GetComponentsInChildren<Transform>(true).First(t => t.name == name).gameObject;
	}

	/// <summary>
	/// Sets a serialized field, as Unity's scene loading does.
	/// </summary>
	static void Set(object target, string name, object value)
	{
		FieldInfo field = null;
		// The search climbs the base types because GetField with these flags does not return
		// private fields declared in a base class.
		for (Type type = target.GetType(); field == null; type = type.BaseType)
		{
			field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}
		field.SetValue(target, value);
	}
}
