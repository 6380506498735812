/*
 * Tests the game's shell by driving scenes through the Play and Scenes helpers. NewGame starts a
 * game and returns its save folder. Calling NewGame again with that folder acts as a restart that
 * reads the saved state back. Go loads scenes and Tap fires taps, while Seconds and Host.Frame
 * advance time. The assertions read the gc and iv controllers, ES2 keys, and the urls and quit
 * flag that Host records.
 */
using System.Linq;
using I2.Loc;
using TMPro;
using UnityEngine;
using Xunit;
using static Play;
using static Scenes;

/// <summary>The game's shell: start, menu, saving, options, intro, inventory, hints, guide, fader.</summary>
public class ShellTests
{
	[Fact]
	public void TheGameStartsAtTheMenuWithItsPersistentObjects()
	{
		NewGame();
		Assert.Equal("Menu", Application.loadedLevelName);
		GameController first = gc;
		InventoryController bar = iv;
		Go("Hall");
		Go("Menu");
		// Getting the same instances back after leaving Menu and returning shows that the
		// controller and inventory outlive scene loads, and that the objects found by name are
		// those same instances.
		Assert.Same(first, gc);
		Assert.Same(first, GameObject.Find("GameController").GetComponent<GameController>());
		Assert.Same(bar, iv);
		Assert.Same(bar, GameObject.Find("Inventario").GetComponent<InventoryController>());
	}

	[Fact]
	public void StartOnANewGameGoesToTheIntro()
	{
		NewGame();
		// Nothing has been saved in a fresh folder yet, so the label offers a new game.
		Assert.Equal("Empezar", Find<TextMeshPro>("TextoStart").text);
		Tap("BotonStart");
		Host.Frame();
		Assert.Equal("Pre-Intro", Application.loadedLevelName);
	}

	[Fact]
	public void ContinueResumesTheSavedSceneAndAnIndexWithNoBranchStays()
	{
		string folder = NewGame();
		Go("habprincipal");
		// Saving historia marks the story as begun, so after the restart the label reads Continuar
		// and Start returns to the last scene.
		gc.historia = true;
		gc.SaveGameStatus();
		NewGame(folder);
		Assert.Equal("Continuar", Find<TextMeshPro>("TextoStart").text);
		Tap("BotonStart");
		Host.Frame();
		Assert.Equal("habprincipal", Application.loadedLevelName);

		// Loading Pre-Intro records it as the resume point, and Continue has no branch for it, so
		// Start leaves the game on Menu.
		Go("Pre-Intro");
		NewGame(folder);
		Tap("BotonStart");
		Host.Frame();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void EachSceneLoadRecordsTheResumePointButMenuOptionsAndOtherGames()
	{
		NewGame();
		Go("Hall");
		// Loading Hall records 3 as the resume point. The loop shows that Opciones, OtherGames and
		// Menu leave both the field and the saved key at 3.
		Assert.Equal(3, gc.controlScenes);
		foreach (string menu in new[] { "Opciones", "OtherGames", "Menu" })
		{
			Go(menu);
			Assert.Equal(3, gc.controlScenes);
			Assert.Equal(3, ES2.Load<int>("controlScenes"));
		}
	}

	[Fact]
	public void ProgressAndInventoryComeBackAfterARestart()
	{
		string folder = NewGame();
		gc.PuertaEntradaCasa = true;
		gc.PuzleHall = true;
		gc.Guide1 = true;
		gc.SaveGameStatus();
		Go("Hall");
		Give("Pomo", "Iman");
		// Give leaves the last item selected, which is 2, and SiguienteObjeto moves the selection
		// to 1, so the reload must restore 1.
		Tap("SiguienteObjeto");
		iv.SaveInventory();

		NewGame(folder);
		Assert.True(gc.PuertaEntradaCasa && gc.PuzleHall && gc.Guide1);
		// PuzleCoche was never set, so the reload must not turn on flags that were not saved.
		Assert.False(gc.PuzleCoche);
		// Slot 0 holds the hueco placeholder, and itemsEncontrados counts only the two found
		// items.
		Assert.Equal("hueco,Pomo,Iman", string.Join(",", iv.items.Select(s => s.name)));
		Assert.Equal(1, iv.CurrentSelected);
		Assert.Equal(2, iv.itemsEncontrados);
	}

	[Fact]
	public void EachLanguageMovesThePinAndTheTextsFollow()
	{
		NewGame();
		Go("Opciones");
		Transform pin = GameObject.Find("Chincheta").transform;
		Assert.Equal(-477f, pin.position.x);
		Assert.Equal("Reiniciar partida", Find<TextMeshPro>("TextoReset").text);
		// Each tuple gives the button to tap, the expected language, the pin's x position and the
		// reset label. Spain follows other languages so that switching back to Spanish is also
		// covered.
		var buttons = new[]
		{
			("England", "English", -259f, "Reset game"), ("Alemania", "German", -47f, "Spiel zurücksetzen"),
			("Italia", "Italian", 163f, "Ricomincia partita"), ("Spain", "Spanish", -477f, "Reiniciar partida"),
			("Francia", "French", 389f, "Réinitialiser la partie"),
		};
		foreach (var (button, language, x, label) in buttons)
		{
			Tap(button);
			Assert.Equal(x, pin.position.x);
			Assert.Equal(language, LocalizationManager.CurrentLanguage);
			Assert.Equal(label, Find<TextMeshPro>("TextoReset").text);
		}
		// Five language taps give five plays on the Opciones screen.
		Assert.Equal(5, Plays("Opciones"));

		// Francia was tapped last. The pin keeps French's 389 after the screen is left and
		// reopened, and a hint in another scene comes out in French.
		Tap("IraMenu");
		Host.Frame();
		Go("Opciones");
		Assert.Equal(389f, GameObject.Find("Chincheta").transform.position.x);
		Go("PuertaEntradaCasa");
		Tap("PuertaEntradaCasa");
		Assert.Equal("La porte est fermée.", Hint);
	}

	[Fact]
	public void ResetClearsProgressAndEmptiesTheInventoryToSlot0()
	{
		NewGame();
		gc.historia = true;
		gc.PuzleHall = true;
		gc.Guide1 = true;
		gc.SaveGameStatus();
		Go("Hall");
		Give("Pomo", "Iman");
		// A highlight is turned on first so that the reset can be seen switching it off.
		Highlight("Pomo");
		Go("Opciones");
		Tap("Reiniciar");
		Assert.False(gc.historia || gc.PuzleHall || gc.Guide1);
		Assert.False(ES2.Load<bool>("puzlehall"));
		Assert.Equal("hueco", iv.items.Single().name);
		// A sum of zero means that both the found count and the selection are back to 0.
		Assert.Equal(0, iv.itemsEncontrados + iv.CurrentSelected);
		Assert.False(iv.activateHighLight);
		// The saved inventory list now holds only the hueco slot.
		Assert.Single(ES2.LoadList<Sprite>("inventario"));
		Assert.Equal("Partida reiniciada", Find<TextMeshPro>("TextoReset").text);
	}

	[Fact]
	public void ContactOpensAMailtoLinkWithSpacesAsPercent20()
	{
		NewGame();
		Go("Opciones");
		Tap("Contacto");
		string mail = Host.urls.Single();
		Assert.StartsWith("mailto:info@studio.example?subject=", mail);
		// Spaces must come out as %20. A plus sign from form-style escaping fails the next check.
		Assert.Contains("%20", mail);
		Assert.DoesNotContain("+", mail);
		Assert.EndsWith("&body=Write%20your%20message", mail);
	}

	[Fact]
	public void OtherGamesOpensStoreLinksAndGoesBackToTheMenu()
	{
		NewGame();
		Go("OtherGames");
		Tap("LostTown");
		Tap("Chronos");
		Tap("Enlace");
		// The first two urls come from the store buttons and differ per game. The third comes from
		// the openurl component that Rooms puts on Enlace.
		Assert.All(Host.urls.Take(2), url => Assert.StartsWith("https://play.google.com/store/apps/details?id=", url));
		Assert.NotEqual(Host.urls[0], Host.urls[1]);
		Assert.Equal("https://studio.example/games", Host.urls[2]);
		Tap("Volver");
		Host.Frame();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheIntroRunsItsStepsInOrderThenEntradaCasaWithTheStoryBegun()
	{
		string folder = NewGame();
		Tap("BotonStart");
		// Two seconds let the first intro step show its text.
		Seconds(2);
		TextMeshPro text = Find<TextMeshPro>("TextoIntro");
		Assert.Equal("Michigan", text.text);
		// Tap returns false when nothing takes the tap, so neither mask answers before the knife
		// step.
		Assert.False(Tap("MaskScenes0"));
		Assert.False(Tap("MaskScenes1"));

		Tap("CuchilloIntro");
		Seconds(4);
		Assert.Equal(Term("idearondaba"), text.text);
		Assert.True(Find<MeshRenderer>("Escena1").enabled);
		Assert.False(Find<MeshRenderer>("Escena0").enabled);
		Assert.True(Find<MeshRenderer>("Fondo0").enabled);
		Assert.False(Find<MeshRenderer>("Fondo2").enabled);
		// The knife stops answering once it has been used. Each later step follows the same order:
		// tap FaderIntro, wait 2 s, tap the next mask, wait 4 s for its text.
		Assert.False(Tap("CuchilloIntro"));
		Tap("FaderIntro");
		Seconds(2);
		Assert.False(Tap("MaskScenes1"));
		Tap("MaskScenes0");
		Seconds(4);
		Assert.Equal(Term("porquehago"), text.text);
		Tap("FaderIntro");
		Seconds(2);
		Tap("MaskScenes1");
		Seconds(4);
		Assert.Equal(Term("adios"), text.text);
		Assert.Equal(1, Plays("MaskScenes2"));
		Tap("FaderIntro");
		Seconds(2);
		// The logo ignores taps until about 1.2 s later, when it is shown.
		Assert.False(Tap("Logo"));
		Seconds(1.2f);
		Assert.True(Find<MeshRenderer>("Logo").enabled);
		Assert.True(Tap("Logo"));
		Assert.Equal(Term("despuesdemuchos"), text.text);
		// historia is saved at the logo step, before EntradaCasa loads, which the restart at the
		// end confirms through Continuar.
		Assert.True(ES2.Load<bool>("historia"));
		Seconds(4);
		Tap("FaderIntro");
		Host.Frame();
		Assert.Equal("EntradaCasa", Application.loadedLevelName);
		NewGame(folder);
		Assert.Equal("Continuar", Find<TextMeshPro>("TextoStart").text);
	}

	[Fact]
	public void TheInventoryCyclesHighlightsInTheLanguageAndGoesToTheMenu()
	{
		NewGame();
		Go("Hall");
		Give("Pomo", "Iman");
		// Give selects the last item given, slot 2.
		Assert.Equal(2, iv.CurrentSelected);
		Tap("SiguienteObjeto");
		Assert.Equal(1, iv.CurrentSelected);
		// Tapping Resplandor turns the highlight on. After one frame the item name and its
		// background show.
		Tap("Resplandor");
		Host.Frame();
		Assert.Equal("Pomo", iv.CurrentItem.sprite.name);
		Assert.Equal("Pomo", Find<TextMeshPro>("TextosiTem").text);
		Assert.True(Find<SpriteRenderer>("FondoTexto").enabled);
		// Cycling after a language change reads the name again. The selection goes from 1 to 2,
		// Iman, which shows as Magnet in English.
		LocalizationManager.CurrentLanguage = "English";
		Tap("SiguienteObjeto");
		Host.Frame();
		Assert.Equal("Magnet", Find<TextMeshPro>("TextosiTem").text);

		Tap("BotonMenu");
		Host.Frame();
		Assert.Equal("Menu", Application.loadedLevelName);
		// Going to Menu turns off the highlight and saves selection 2. One more frame clears the
		// item label.
		Assert.False(iv.activateHighLight);
		Assert.Equal(2, ES2.Load<int>("current"));
		Host.Frame();
		Assert.Equal("", Find<TextMeshPro>("TextosiTem").text);
	}

	[Fact]
	public void TheSelectionWrapsToSlot1AndHighlightsOnlyWithAnItemFound()
	{
		NewGame();
		Go("Hall");
		// With only hueco present, the selection stays at 0 and the highlight will not turn on.
		Tap("SiguienteObjeto");
		Tap("Resplandor");
		Assert.Equal(0, iv.CurrentSelected);
		Assert.False(iv.activateHighLight || iv.Resplandor.enabled);
		Give("Pomo");
		// With one item, cycling lands on slot 1, never on 0.
		Tap("SiguienteObjeto");
		Assert.Equal(1, iv.CurrentSelected);
		Tap("Resplandor");
		Assert.True(iv.activateHighLight && iv.Resplandor.enabled);
		Tap("Resplandor");
		Assert.False(iv.activateHighLight || iv.Resplandor.enabled);
	}

	[Fact]
	public void AHintShowsOnTheScrollAndClosesOnItsFirstTimer()
	{
		NewGame();
		Build("SubReceta", () =>
		{
			Tap(Make("Receta"), "showText").gameObject.AddComponent<ShowText>().key = "horno1";
			Tap(Make("Nota"), "showText").gameObject.AddComponent<ShowText>().key = "horno5";
		});
		SpriteRenderer scroll = Find<SpriteRenderer>("Pergamino");
		Tap("Receta");
		Assert.Equal(Term("horno1"), Hint);
		Assert.True(scroll.enabled);
		// The second hint does not restart the close timer. The taps come at 0 s and 2 s, the
		// scroll is still open at 2.9 s and closed at 3.1 s, so it closes about 3 s after the
		// first tap.
		Seconds(2);
		Tap("Nota");
		Assert.Equal(Term("horno5"), Hint);
		Seconds(0.9f);
		Assert.True(scroll.enabled);
		Seconds(0.2f);
		Assert.False(scroll.enabled);
		Assert.Equal("", Hint);
		Assert.False(Find<TextController>("Pergamino").inUse);
	}

	[Fact]
	public void AGuideShowsOnItsSceneUntilClosedAndClosingIsSaved()
	{
		string folder = NewGame();
		Go("EntradaCasa");
		// Personaje at y 80 puts the guide on screen, and 2500 parks it away.
		Assert.Equal(80f, GameObject.Find("Personaje").transform.localPosition.y);
		Assert.Equal(Term("Guide1"), Find<TextMeshPro>("pista").text);
		Tap("CerrarGuia");
		Assert.Equal(2500f, GameObject.Find("Personaje").transform.localPosition.y);
		// The guide stays parked after the restart, so closing it was saved.
		NewGame(folder);
		Go("EntradaCasa");
		Assert.Equal(2500f, GameObject.Find("Personaje").transform.localPosition.y);
	}

	[Fact]
	public void Guide7EndsPartOneASecondAfterItCloses()
	{
		NewGame();
		Build("prefin", () =>
		{
			Make("Prefin").AddComponent<prefincontrol>();
			GuideClose("Guide7");
		});
		Assert.Equal(Term("prefin"), Find<TextMeshPro>("pista").text);
		Tap("CerrarGuia");
		// The scene changes between 0.9 s and 1.1 s after the guide closes.
		Seconds(0.9f);
		Assert.Equal("prefin", Application.loadedLevelName);
		Seconds(0.2f);
		Assert.Equal("finalparteuno", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(typeof(ChangeScenes), "ChangeScene", "Coche")]
	[InlineData(typeof(ChangeSceneCuadro), "ChangeScene", "Coche")]
	[InlineData(typeof(HallControl), "ChangeScene", "Coche")]
	[InlineData(typeof(relojcontrol), "ChangeScene", "Coche")]
	[InlineData(typeof(minilibro), "ChangeScene", "Coche")]
	[InlineData(typeof(Controlminipuzle), "ChangeScene", "Coche")]
	[InlineData(typeof(PuzleCocheControl), "ChangeScene", "Coche")]
	[InlineData(typeof(ControlPuertaCobertizo), "ChangeScene", "PuertaCobertizo")]
	[InlineData(typeof(ControlHorno), "IraPuzlePanel", "Coche")]
	public void ATapChangesSceneThroughTheFaderWhichFadesInAgain(System.Type script, string handler, string scene)
	{
		NewGame();
		// These saved flags open the gated changes so that every script in the theory moves.
		gc.PuzleCuadro = true;
		gc.PiedraUsada = true;
		gc.SaveGameStatus();
		// Every rig passes Coche, yet ControlPuertaCobertizo is expected to reach PuertaCobertizo
		// whatever the argument.
		Build("SubCuadroSalon", () => Rig(script, "Vista", handler, "Coche"));
		// The expected scene is registered as a bare room so that the load can succeed.
		Host.Register(scene, Room);
		Tap("Vista");
		// One second after the tap, the fader covers the screen and its collider blocks taps.
		Seconds(1);
		Assert.True(Find<SpriteRenderer>("Fader").enabled && Find<BoxCollider2D>("Fader").enabled);
		// The loop gives up after 300 frames if the scene never loads.
		for (int i = 0; i < 300 && Application.loadedLevelName != scene; i++) Host.Frame();
		Assert.Equal(scene, Application.loadedLevelName);
		SpriteRenderer fader = Find<SpriteRenderer>("Fader");
		// The fader is nearly opaque on arrival. It then fades to clear within 1.5 s and turns off
		// both renderer and collider.
		Assert.True(fader.enabled && fader.color.a > 0.9f);
		Seconds(1.5f);
		Assert.False(fader.enabled || Find<BoxCollider2D>("Fader").enabled);
		Assert.Equal(Color.clear, fader.color);
	}

	[Fact]
	public void AGatedChangeStaysUntilItsPuzzleIsSolved()
	{
		NewGame();
		// PuzleCuadro is not set here, so the change must not start.
		Build("SubCuadroSalon", () => Rig<ChangeSceneCuadro>("Cuadro", "ChangeScene", "SubPuzleCuadro"));
		Tap("Cuadro");
		Seconds(4);
		Assert.Equal("SubCuadroSalon", Application.loadedLevelName);
		Assert.False(Find<SpriteRenderer>("Fader").enabled);
	}

	[Fact]
	public void BackLeadsToTheParentRoomAndHidesWhereThereIsNone()
	{
		NewGame();
		Go("SubPantallaBuzon");
		Tap("BotonAtras");
		// SubPantallaBuzon's parent is EntradaCasa. EntradaCasa has no parent, so the back button
		// is hidden there and takes no taps.
		Reaches("EntradaCasa");
		Assert.Equal(1, Plays("BotonAtras"));
		Assert.False(Find<SpriteRenderer>("BotonAtras").enabled);
		Assert.False(Tap("BotonAtras"));
		Go("Hall");
		Assert.True(Find<SpriteRenderer>("BotonAtras").enabled);
		Tap("BotonAtras");
		// Hall's parent is PuertaEntradaCasa.
		Reaches("PuertaEntradaCasa");
		Go("Menu");
		Assert.False(Tap("BotonAtras"));
	}

	[Theory]
	[InlineData("Menu", false)]
	[InlineData("Opciones", false)]
	[InlineData("Pre-Intro", false)]
	[InlineData("prefin", false)]
	[InlineData("finalparteuno", false)]
	[InlineData("final2", false)]
	[InlineData("OtherGames", false)]
	[InlineData("Hall", true)]
	public void TheInventoryIsHiddenOnMenusIntroEndingsAndOtherGames(string scene, bool shown)
	{
		NewGame();
		// Rellano is loaded first so that every case switches away from a game room.
		Go("Rellano");
		Go(scene);
		Assert.Equal(shown, Find<SpriteRenderer>("Inventario").enabled);
		Assert.Equal(shown, iv.CurrentItem.enabled);
		Assert.Equal(shown, Find<BoxCollider2D>("SiguienteObjeto").enabled);
		Assert.Equal(shown, Find<BoxCollider2D>("Resplandor").enabled);
		Assert.Equal(shown, Find<BoxCollider2D>("BotonMenu").enabled);
		// The glow is off after any of these loads.
		Assert.False(iv.Resplandor.enabled);
	}

	[Fact]
	public void ReadingTheLetterIsRememberedAndBringsThePictureGuide()
	{
		string folder = NewGame();
		Build("SubPuzleCuadro", () => Rig<ControlCuadromini>("Cuadro"));
		// Before the letter is read, the picture guide stays parked.
		Assert.Equal(2500f, GameObject.Find("Personaje").transform.localPosition.y);
		Build("SubCarta", () => Make("Carta").AddComponent<SubCartaControl>());
		// Building the letter scene sets cartaLeida.
		Assert.True(gc.cartaLeida);
		// After the restart, the saved letter brings Guide4 on screen.
		NewGame(folder);
		Build("SubPuzleCuadro", () => Rig<ControlCuadromini>("Cuadro"));
		Assert.Equal(Term("Guide4"), Find<TextMeshPro>("pista").text);
		Assert.Equal(80f, GameObject.Find("Personaje").transform.localPosition.y);
	}

	[Fact]
	public void TestFadeFadesInThenToBlackOnFadeOut()
	{
		NewGame();
		Build("SubCaballo", () =>
		{
			GameObject fade = Make("Fundido");
			fade.AddComponent<SpriteRenderer>().color = Color.black;
			fade.AddComponent<BoxCollider2D>().enabled = false;
			fade.AddComponent<TestFade>();
			Tap(Make("Salir"), "FadeOut", fade);
		});
		TestFade fader = Find<TestFade>("Fundido");
		// After 2 s the fade-in has finished.
		Seconds(2);
		Assert.False(fader.sceneStarting);
		Tap("Salir");
		Seconds(0.5f);
		Assert.True(fader.fadedNow);
		// The loop waits up to 600 frames for the collider to turn on, which marks the end of the
		// fade to black.
		for (int i = 0; i < 600 && !Find<BoxCollider2D>("Fundido").enabled; i++) Host.Frame();
		Assert.True(Find<SpriteRenderer>("Fundido").color.a >= 0.99f);
		Assert.True(fader.sceneStarting);
	}

	[Fact]
	public void BlinkAndTouchZonePulseWithTime()
	{
		NewGame();
		Build("SubCaballo", () =>
		{
			Make("Parpadeo").AddComponent<tk2dSprite>().gameObject.AddComponent<blinkAlpha>();
			Make("Zona").AddComponent<tk2dSprite>().gameObject.AddComponent<touchzone>();
		});
		for (int i = 0; i < 3; i++)
		{
			Seconds(0.4f);
			// Both sprites follow cos(2t)+1, which runs from 0 to 2 with a period of about 3.14 s.
			// The check is to 4 decimals.
			float alpha = Mathf.Cos(Time.time * 2) + 1;
			Assert.Equal(alpha, Find<tk2dSprite>("Parpadeo").color.a, 4);
			Assert.Equal(alpha, Find<tk2dSprite>("Zona").color.a, 4);
		}
	}

	[Fact]
	public void TheBackKeyQuitsAndTheScreenNeverSleeps()
	{
		// Starting from 0 shows that NewGame is the code that sets NeverSleep.
		Screen.sleepTimeout = 0;
		NewGame();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		// Escape quits on release: a held key does nothing, and letting it go quits.
		Host.SetKey(KeyCode.Escape, true);
		Host.Frame();
		Assert.False(Host.quit);
		Host.SetKey(KeyCode.Escape, false);
		Host.Frame();
		Assert.True(Host.quit);

		NewGame();
		// Home quits on the frame it is pressed.
		Host.SetKey(KeyCode.Home, true);
		Host.Frame();
		Assert.True(Host.quit);
	}
}
