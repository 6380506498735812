/*
 * Registers scene builders with Host for the options screen and the other-games screen, so that
 * loading either scene by name rebuilds its objects. Each builder calls Room, makes the screen
 * object with its controller component, then wires buttons with Tap to handlers on that screen.
 */
using TMPro;
using UnityEngine;
using static Scenes;

/// <summary>Builders for the menu scenes that the example does not walk through.</summary>
public static class Rooms
{
	public static void Register()
	{
		Host.Register("Opciones", Opciones);
		Host.Register("OtherGames", OtherGames);
	}

	static void Opciones()
	{
		Room();
		GameObject screen = Make("Opciones");
		screen.AddComponent<AudioSource>();
		Opciones options = screen.AddComponent<Opciones>();
		options.chincheta = Make("Chincheta");
		options.reset = Make("TextoReset").AddComponent<TextMeshPro>();
		foreach (string button in new[] { "Spain", "England", "Alemania", "Italia", "Francia", "Contacto", "IraMenu" })
		{
			Tap(Make(button), button, screen);
		}
		// Reiniciar is wired to ResetGame, not to a handler named after the button.
		Tap(Make("Reiniciar"), "ResetGame", screen);
	}

	static void OtherGames()
	{
		Room();
		GameObject screen = Make("OtrosJuegos");
		screen.AddComponent<othergamescontroller>();
		foreach (string button in new[] { "Volver", "BlocksQuiz", "LostTown", "Chronos", "DreamBox", "Button", "SkullIsland" })
		{
			Tap(Make(button), button, screen);
		}
		GameObject link = Make("Enlace");
		// The link is wired with no target screen, and its url is set on its own openurl
		// component.
		Tap(link, "OpenUrl");
		link.AddComponent<openurl>().url = "https://studio.example/games";
	}
}
