using System.Linq;
using TMPro;
using UnityEngine;

/// <summary>
/// The scene builders: each creates the objects its scene holds, with the names, tags and fields
/// the game's scripts look up. In Unity the scene files play this part.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// These names must also be lines of the build list, since Host.LoadLevel finds a scene by
		// its index there before Host looks up its builder by the same name.
		Host.Register("Menu", Menu);
		Host.Register("Pre-Intro", PreIntro);
		Host.Register("EntradaCasa", EntradaCasa);
		Host.Register("SubPantallaBuzon", SubPantallaBuzon);
		Host.Register("PuertaEntradaCasa", PuertaEntradaCasa);
		Host.Register("Hall", Hall);
	}

	public static GameObject Make(string name, string tag = null, GameObject parent = null)
	{
		// The GameObject constructor adds the object to Host's live list, so Find can reach it as
		// soon as it is made.
		var go = new GameObject(name) { tag = tag };
		// A scene load removes a child only along with its root, because Host.Load checks the
		// root's keep flag, so children of a kept bar survive with it.
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>Makes go a tap target that sends message to target, or to go itself.</summary>
	public static tk2dUIItem Tap(GameObject go, string message, GameObject target = null)
	{
		if (go.GetComponent<BoxCollider2D>() == null) go.AddComponent<BoxCollider2D>();
		tk2dUIItem item = go.AddComponent<tk2dUIItem>();
		item.message = message;
		item.target = target;
		return item;
	}

	public static AudioClip[] Clips(params string[] names)
	{
		return names.Select(n => new AudioClip { name = n }).ToArray();
	}

	/// <summary>What every scene holds: the camera, the fader, the hint scroll and the guide.</summary>
	public static void Room()
	{
		Make("Main Camera", "MainCamera").AddComponent<Camera>();
		GameObject fader = Make("Fader", "Fader");
		// Starts opaque black. Each frame Transition moves alpha toward 0 by 1.5 × 1/60 = 0.025 of
		// the gap, so alpha is 0.975^n and drops below 0.15 after 75 frames, about 1.25 s.
		fader.AddComponent<SpriteRenderer>().color = Color.black;
		// Transition gets this collider and the renderer by GetComponent, so both must be on the
		// fader.
		fader.AddComponent<BoxCollider2D>();
		fader.AddComponent<Transition>();
		GameObject scroll = Make("Pergamino", "Pergamino");
		scroll.AddComponent<SpriteRenderer>().enabled = false;
		TextController hints = scroll.AddComponent<TextController>();
		hints.TimeToClose = 3;
		hints.hints = Make("TextoPista", null, scroll).AddComponent<TextMeshPro>();
		GameObject guide = Make("Personaje");
		guide.transform.localPosition = new Vector3(0, 2500, -4);
		Make("pista", null, guide).AddComponent<TextMeshPro>();
	}

	/// <summary>The guide's close button, which marks keyname as seen.</summary>
	public static CloseGuide GuideClose(string keyname)
	{
		// Found by name, so Room must already have made Personaje in the same builder. Without it
		// Find gives null and the button becomes a root.
		GameObject button = Make("CerrarGuia", null, GameObject.Find("Personaje"));
		// With no target, the message goes to the button itself, where the CloseGuide added next
		// sits.
		Tap(button, "Close");
		CloseGuide close = button.AddComponent<CloseGuide>();
		close.keyname = keyname;
		return close;
	}

	/// <summary>A tap on go changes to scene through the fader.</summary>
	public static ChangeScenes Change(GameObject go, string scene)
	{
		Tap(go, "ChangeScene");
		ChangeScenes change = go.AddComponent<ChangeScenes>();
		change.scene = scene;
		return change;
	}

	static void Menu()
	{
		Room();
		GameObject game = Make("GameController");
		game.AddComponent<GameController>();
		game.AddComponent<closeAndroid>();
		// Only this builder makes the inventory bar, so other scenes have it only if it was kept
		// from a Menu load.
		Inventory();
		GameObject menu = Make("Menu");
		menu.AddComponent<ControlMenu>().textBotonStart = Make("TextoStart", null, menu).AddComponent<TextMeshPro>();
		Tap(Make("BotonStart", null, menu), "ButtonStart", menu);
		Tap(Make("BotonOpciones", null, menu), "Options", menu);
		Tap(Make("BotonOtrosJuegos", null, menu), "OtherGames", menu);
	}

	/// <summary>The inventory bar, kept across scenes, with the back button on it.</summary>
	static void Inventory()
	{
		GameObject bar = Make("Inventario");
		bar.AddComponent<tk2dCameraAnchor>();
		bar.AddComponent<AudioSource>();
		SpriteRenderer backdrop = bar.AddComponent<SpriteRenderer>();
		InventoryController iv = bar.AddComponent<InventoryController>();
		// Slot 0 is a sprite named hueco; Program's Skip(1) leaves it out of the printed
		// inventory.
		iv.items.Add(new Sprite { name = "hueco" });
		iv.CurrentItem = Make("ObjetoActual", null, bar).AddComponent<SpriteRenderer>();
		GameObject glow = Make("Resplandor", null, bar);
		iv.Resplandor = glow.AddComponent<SpriteRenderer>();
		iv.Resplandor.enabled = false;
		Tap(glow, "ActivateObject", bar);
		GameObject next = Make("SiguienteObjeto", null, bar);
		Tap(next, "SelectObject", bar);
		GameObject toMenu = Make("BotonMenu", null, bar);
		Tap(toMenu, "GoToMenu", bar);
		Make("TextosiTem", null, bar).AddComponent<TextMeshPro>();
		Make("FondoTexto", "fondo", bar).AddComponent<SpriteRenderer>();
		NoInventory hide = bar.AddComponent<NoInventory>();
		hide.inventario = backdrop;
		hide.nextItem = next;
		hide.inventarioItem = iv.CurrentItem;
		hide.resplandor = iv.Resplandor;
		hide.Menu = toMenu;
		GameObject back = Make("BotonAtras", null, bar);
		back.AddComponent<SpriteRenderer>();
		back.AddComponent<AudioSource>();
		back.AddComponent<BackButtonControl>();
		Tap(back, "BackButton");
	}

	static void PreIntro()
	{
		Room();
		// This second fader has no tag, so a search for the Fader tag still finds Room's fader.
		GameObject fader = Make("FaderIntro");
		fader.AddComponent<SpriteRenderer>().color = Color.black;
		Tap(fader, "FadeIn");
		TransitionIntro intro = fader.AddComponent<TransitionIntro>();
		intro.textos = Make("TextoIntro").AddComponent<TextMeshPro>();
		intro.zone = Make("Zona").AddComponent<tk2dSprite>();
		// Escena0 to Escena3, with only Escena0 shown; MaskScenes gets three, and only the first
		// two become tap targets.
		intro.escenas = Meshes("Escena", 4);
		intro.MaskScenes = Meshes("MaskScenes", 3);
		Tap(intro.MaskScenes[0], "SacarCuchillo", fader);
		Tap(intro.MaskScenes[1], "Matar", fader);
		intro.MaskScenes[2].AddComponent<BoxCollider2D>();
		intro.MaskScenes[2].AddComponent<AudioSource>();
		intro.logofx = Make("Logo");
		intro.logofx.AddComponent<MeshRenderer>().enabled = false;
		intro.logofx.AddComponent<AudioSource>();
		// Tap returns the item, and its collider2D is the BoxCollider2D that Tap just added, which
		// starts disabled here.
		Tap(intro.logofx, "EmpezarJuego", fader).collider2D.enabled = false;
		GameObject knife = Make("CuchilloIntro");
		knife.AddComponent<AudioSource>();
		Tap(knife, "CogerCuchillo", fader);
		IntroController backdrop = Make("FondoIntro").AddComponent<IntroController>();
		backdrop.cuchillo = knife.AddComponent<MeshRenderer>();
		backdrop.escenas = Meshes("Fondo", 4);
	}

	/// <summary>count objects named prefix0, prefix1 ..., each with a MeshRenderer, only the first shown.</summary>
	static GameObject[] Meshes(string prefix, int count)
	{
		return Enumerable.Range(0, count).Select(i =>
		{
			GameObject go = Make(prefix + i);
			go.AddComponent<MeshRenderer>().enabled = i == 0;
			return go;
		}).ToArray();
	}

	static void EntradaCasa()
	{
		Room();
		GuideClose("Guide1");
		GameObject door = Make("PuertaLejos");
		door.AddComponent<tk2dSprite>();
		Change(door, "PuertaEntradaCasa");
		GameObject box = Make("BuzonLejos");
		door.AddComponent<PuertaLejos>().buzon = box.AddComponent<tk2dSprite>();
		Change(box, "SubPantallaBuzon");
	}

	static void SubPantallaBuzon()
	{
		Room();
		GameObject box = Make("Buzon");
		box.AddComponent<AudioSource>();
		GameObject key = Make("Llave Buzon");
		key.AddComponent<SpriteRenderer>();
		key.AddComponent<AudioSource>();
		PushItemLlaveBuzon push = key.AddComponent<PushItemLlaveBuzon>();
		push.UnitySprite = true;
		push.buzon = box.AddComponent<tk2dSprite>();
		// The mailbox's tap goes to the key, where PushItemLlaveBuzon sits; the key's own tap goes
		// to itself.
		Tap(box, "AbrirBuzon", key);
		Tap(key, "PushItem");
	}

	static void PuertaEntradaCasa()
	{
		Room();
		GameObject door = Make("PuertaEntradaCasa");
		door.AddComponent<AudioSource>();
		OpenDoorEntrada open = door.AddComponent<OpenDoorEntrada>();
		open.Clave = "Llave Dorada";
		open.scene = "Hall";
		// Clips keeps argument order, so audios[0] is abrir and audios[1] is cerrada.
		open.audios = Clips("abrir", "cerrada");
		open.puerta = door.AddComponent<tk2dSprite>();
		open.SoyUnapuerta = true;
		Tap(door, "FuncionAbrir");
	}

	static void Hall()
	{
		Room();
		GuideClose("Guide2");
		GameObject puzzle = Make("PuzleHall");
		HallControl hall = puzzle.AddComponent<HallControl>();
		hall.scene = "puzlehall";
		hall.abierto = puzzle.AddComponent<tk2dSprite>();
		hall.puertAseo = Make("PuertaAseo").AddComponent<tk2dSprite>();
		// The ChangeScene message goes to the puzzle object itself, which carries HallControl
		// rather than ChangeScenes.
		Tap(puzzle, "ChangeScene");
	}
}
