/*
 * Covers room objects outside the puzzles: pickups, the mailbox, doors with and without an item,
 * the office door and the small room views. Each case builds a scene with Play.Rig, taps as a
 * player would, and checks inventory, hints, played clips and GameController flags. The theories
 * run one set of steps over several game scripts passed as Type arguments. Reloading the scene or
 * reopening the save folder checks that state comes back from the save. The view theory sets flags
 * first and then reads all the view's sprites as one string.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;
using static Scenes;

/// <summary>Pickups, the mailbox, doors and the room views drawn from the saved flags.</summary>
public class RoomTests
{
	/// <summary>
	/// Visible is true only when both renderers are on and the sprite's alpha is above 0. So the
	/// item counts as not visible as soon as any one of these is off.
	/// </summary>
	static bool Visible(string name)
	{
		return Find<MeshRenderer>(name).enabled && Find<SpriteRenderer>(name).enabled && Shown(Find<tk2dSprite>(name));
	}

	/// <summary>
	/// Each row gives the script, the item name (both object and inventory name), the flag and the
	/// hint term. PushItemController has neither a flag nor a term, so its hint is the text set in
	/// the build, and the test ends before the reload.
	/// </summary>
	[Theory]
	[InlineData(typeof(PushItemController), "Pomo", null, null)]
	[InlineData(typeof(CogerCoche), "Coche", "CocheCobertizo", "tengocoche")]
	[InlineData(typeof(CogerPatacabra), "Patacabra", "PataCabra", "tengopatacabra")]
	[InlineData(typeof(CogerPiedra), "Piedra Candescente", "PiedraHorno", "tengopiedracande")]
	[InlineData(typeof(CogerPiezaGuantera), "Pieza Guantera", "PiezaGuantera", "tengoguantera")]
	[InlineData(typeof(CogerPunzon), "Punzon", "Punzon", "tengopunzon")]
	[InlineData(typeof(CogerMedallonVerde), "Medallon Verde", "MedallonVerde", "unmedallonverde")]
	public void AnItemIsPickedUpOnceAlsoAfterAReload(Type script, string item, string flag, string hint)
	{
		NewGame();
		Build("SubCajaCarton", () =>
		{
			// Only the PushItemController row needs its text set. Rig fills the other fields of
			// every script.
			if (Rig(script, item, "PushItem") is PushItemController push) push.textToShow = "Un pomo.";
		});
		Assert.True(Visible(item));
		Tap(item, 2);
		Assert.Equal(item, Items);
		Assert.Equal(hint == null ? "Un pomo." : Term(hint), Hint);
		Assert.False(Visible(item));
		// The pickup sound plays once over the two taps.
		Assert.Equal(1, Plays(item));
		if (flag == null) return;
		Assert.True(Flag(flag));
		// After a reload the item stays hidden, and a tap on it does not add it a second time.
		Go("SubCajaCarton");
		Assert.False(Visible(item));
		Tap(item);
		Assert.Equal(item, Items);
	}

	[Fact]
	public void TheMailboxOpensAndThenItsKeyCanBeTaken()
	{
		NewGame();
		// SubPantallaBuzon comes from the scenes Scenes.Register sets up, so no build is needed.
		Go("SubPantallaBuzon");
		Assert.False(Find<SpriteRenderer>("Llave Buzon").enabled);
		// The key cannot be taken while the mailbox is shut.
		Tap("Llave Buzon");
		Assert.Equal("", Items);
		Tap("Buzon");
		Assert.True(gc.BuzonAbierto);
		Assert.True(Shown(Find<tk2dSprite>("Buzon")));
		// An open mailbox takes no more taps and plays its sound only once.
		Assert.False(Tap("Buzon"));
		Assert.Equal(1, Plays("Buzon"));
		Assert.True(Find<SpriteRenderer>("Llave Buzon").enabled);
		Tap("Llave Buzon", 2);
		// The key object named Llave Buzon reaches the inventory as Llave Dorada.
		Assert.Equal("Llave Dorada", Items);
		Assert.Equal(Term("unallave"), Hint);
		Assert.False(Find<SpriteRenderer>("Llave Buzon").enabled);

		Go("SubPantallaBuzon");
		Assert.True(Shown(Find<tk2dSprite>("Buzon")));
		Assert.False(Find<SpriteRenderer>("Llave Buzon").enabled);
		Tap("Llave Buzon");
		Assert.Equal("Llave Dorada", Items);
	}

	/// <summary>
	/// Lines an OpenDoorController door shows for a wrong item. The saving doors use the rnd terms
	/// instead.
	/// </summary>
	static readonly string[] doorLines = { "Objeto erroneo prueba con otro", "Este objeto no sirve", "¿Quizas si tuviera otro objeto?" };

	/// <summary>
	/// Each row gives the script, the item, the GameController flag, the save key and the locked
	/// hint term. OpenDoorController has no save key, so it shows TextoCosasCerradas, uses
	/// doorLines for a wrong item, and nothing is read back from the save.
	/// </summary>
	[Theory]
	[InlineData(typeof(OpenDoorEntrada), "Llave Dorada", "PuertaEntradaCasa", "puertaEntrada", "puertacerrada")]
	[InlineData(typeof(OpenDoorController), "Llave Dorada", "PuertaEntradaCasa", null, null)]
	[InlineData(typeof(AbrirPuerta), "Patacabra", "PuertaCobertizo", "puertacobertizo", "puertacobertizo")]
	[InlineData(typeof(PuertaCoche), "Llave Coche", "PuertaCoche", "puertacoche", "llavecochepuerta")]
	[InlineData(typeof(PuertaConLlave), "Pomo", "PuertaSalon", "puertaSalon", "puertapomo")]
	[InlineData(typeof(PuertaCrimen), "Llave", "PuertaCrimen", "puertacrimen", "puertacrimen")]
	[InlineData(typeof(PuertaHab1), "Llave animales", "Puertahab1", "puertahab1", "simbolospuerta")]
	[InlineData(typeof(PuertaHab2), "Llave Plata", "PuertaHab2", "puertahab2", "cerradaconllave")]
	public void ADoorTakesItsItemGivesHintsOtherwiseAndThenLeadsOn(Type script, string key, string flag, string saveKey, string locked)
	{
		NewGame();
		Build("Rellano", () =>
		{
			// All doors share the object name PuertaEntradaCasa and lead to Coche. Each script is
			// expected to have a public Clave field, set here by reflection.
			MonoBehaviour door = Rig(script, "PuertaEntradaCasa", "FuncionAbrir", "Coche");
			script.GetField("Clave").SetValue(door, key);
			if (door is OpenDoorController generic) generic.TextoCosasCerradas = "Cerrada.";
		});
		Host.Register("Coche", Room);
		AudioSource sound = Find<AudioSource>("PuertaEntradaCasa");
		bool saves = saveKey != null;

		Tap("PuertaEntradaCasa");
		Assert.Equal(saves ? Term(locked) : "Cerrada.", Hint);
		// Clip 1 marks the locked tap, and clip 0 later marks the opening.
		Assert.Equal("1", sound.played.Last().name);

		// The golden key is given as Llave Buzon, the mailbox pickup's object name, and comes back
		// as Llave Dorada in Items.
		Give("Iman", key == "Llave Dorada" ? "Llave Buzon" : key);
		Highlight("Iman");
		Tap("PuertaEntradaCasa");
		Assert.Contains(Hint, saves ? new[] { Term("rnd1"), Term("rn2"), Term("rnd3") } : doorLines);
		Assert.Equal("Iman," + key, Items);

		Highlight(key);
		Tap("PuertaEntradaCasa");
		Assert.Equal("Iman", Items);
		// Using the key leaves one found item, puts the selection back on index 1 and turns the
		// glow off.
		Assert.Equal(1, iv.itemsEncontrados);
		Assert.Equal(1, iv.CurrentSelected);
		Assert.False(iv.activateHighLight || iv.Resplandor.enabled);
		Assert.True(Flag(flag));
		Assert.Equal("0", sound.played.Last().name);
		if (saves)
		{
			Assert.Equal(1, ES2.Load<int>("encontrados"));
			Assert.True(ES2.Load<bool>(saveKey));
		}
		// AbrirPuerta leads on from the opening tap. The other doors need one more tap.
		if (script != typeof(AbrirPuerta)) Tap("PuertaEntradaCasa");
		Reaches("Coche");
	}

	/// <summary>
	/// Each row gives a door needing no item and the flag its first tap sets.
	/// </summary>
	[Theory]
	[InlineData(typeof(PuertasSinLlave), "PuertaAseo")]
	[InlineData(typeof(PuertasSinLlaveCocina), "PuertaCocina")]
	[InlineData(typeof(PuertasSinLlavebuhar), "PuertaBuhardilla")]
	[InlineData(typeof(controlarmario), "Armario")]
	public void ADoorWithoutAnItemOpensOnTheFirstTapAndLeadsOnTheNext(Type script, string flag)
	{
		string folder = NewGame();
		Build("Rellano", () => Rig(script, "Puerta", "AbrirPuerta", "Coche"));
		Host.Register("Coche", Room);
		Assert.False(Shown(Find<tk2dSprite>("Puerta")));
		Tap("Puerta");
		Assert.True(Flag(flag));
		Assert.True(Shown(Find<tk2dSprite>("Puerta")));
		Assert.Equal(1, Plays("Puerta"));
		// Four seconds pass without leaving Rellano, so the first tap only opens the door.
		Seconds(4);
		Assert.Equal("Rellano", Application.loadedLevelName);
		Tap("Puerta");
		Reaches("Coche");
		// The same folder reopened still has the flag, so the opening was saved.
		NewGame(folder);
		Assert.True(Flag(flag));
	}

	[Fact]
	public void TheOfficeStaysShutUntilTheCorridorPuzzle()
	{
		NewGame();
		Build("pasillo", () => Rig<PuertaDespacho>("Despacho", "Entrar", "Despacho"));
		Host.Register("Despacho", Room);
		Assert.False(Shown(Find<tk2dSprite>("Despacho")));
		// While the corridor puzzle is unsolved, the office door shows necesitoresolver and stays
		// in pasillo.
		Tap("Despacho");
		Assert.Equal(Term("necesitoresolver"), Hint);
		Assert.Equal(1, Plays("Despacho"));
		Seconds(4);
		Assert.Equal("pasillo", Application.loadedLevelName);
		// Flags saves PuzlePasillo, and Go reloads pasillo so the door reads it on load.
		Flags("PuzlePasillo");
		Go("pasillo");
		Assert.True(Shown(Find<tk2dSprite>("Despacho")));
		Tap("Despacho");
		Reaches("Despacho");
	}

	/// <summary>The view's sprites, itself first, then its parts: + shown or - hidden, and the sprite's name.</summary>
	static string View()
	{
		return string.Join(" ", Find<Transform>("Vista").GetComponentsInChildren<tk2dSprite>()
			.Select(s => (Shown(s) ? "+" : "-") + s.CurrentSprite.name));
	}

	/// <summary>
	/// Each row gives the view script, comma-separated flags set before loading, and the expected
	/// View string. Each token is + or - followed by the sprite name, which is empty for a sprite
	/// the view never set.
	/// </summary>
	[Theory]
	[InlineData(typeof(ControlCuadromini), "", "+cuadro_izquierda_sin_resolver")]
	[InlineData(typeof(ControlCuadromini), "PuzleCuadro", "+cuadro_izquierda_resuelto")]
	[InlineData(typeof(ControlMiniCajon), "", "+caja_medallones_cerrada + - -")]
	[InlineData(typeof(ControlMiniCajon), "Cajamedallones", "+caja_medallones_abierta + - -")]
	[InlineData(typeof(ControlMiniCajon), "PuzleCuadro", "+caja_medallones_cerrada - + +")]
	[InlineData(typeof(ControlMiniCajon), "PuzleCuadro,MedallonVerde", "+caja_medallones_cerrada - + -")]
	[InlineData(typeof(Controlminipuzle), "", "+ +puzle_hab1_sin_resolver")]
	[InlineData(typeof(Controlminipuzle), "PuzleHab1", "+ +puzle_hab1_sin_resuelto_medallon")]
	[InlineData(typeof(Controlminipuzle), "PuzleHab1,MedallonAzul", "+ +puzle_hab1_sin_resuelto")]
	[InlineData(typeof(MiniGuantera), "", "-")]
	[InlineData(typeof(MiniGuantera), "Guantera", "+")]
	[InlineData(typeof(PuertaHornopeq), "", "- -")]
	[InlineData(typeof(PuertaHornopeq), "PuertaHorno", "+ -")]
	[InlineData(typeof(PuertaHornopeq), "PuertaHorno,PiedraUsada", "- -")]
	[InlineData(typeof(PuertaHornopeq), "PuertaHorno,PiedraUsada,PuzleHorno", "- +")]
	[InlineData(typeof(PuertaLejos), "", "- -")]
	[InlineData(typeof(PuertaLejos), "PuertaEntradaCasa", "+ -")]
	[InlineData(typeof(PuertaLejos), "BuzonAbierto", "- +")]
	[InlineData(typeof(minideposito), "", "+ -")]
	[InlineData(typeof(minideposito), "PuzleDeposito", "+ +minipuerta_abierta_deposito_con_piedra")]
	[InlineData(typeof(minideposito), "PuzleDeposito,PiedraHorno", "+ +minipuerta_abierta_deposito")]
	[InlineData(typeof(minilibro), "", "+ +libro_cerrado_cocina")]
	[InlineData(typeof(minilibro), "PuzleLibroCocina", "+ +libro_abierto_cocina_llave")]
	[InlineData(typeof(minilibro), "PuzleLibroCocina,Llavehab1", "+ +libro_abierto_cocina")]
	[InlineData(typeof(minimotor), "", "+ - -")]
	[InlineData(typeof(minimotor), "MotorDeposito", "+ + +")]
	[InlineData(typeof(panelHornopeq), "", "-")]
	[InlineData(typeof(panelHornopeq), "PuzleHorno", "+")]
	[InlineData(typeof(relojcontrol), "", "+ +reloj_hall_sin_resolver")]
	[InlineData(typeof(relojcontrol), "PuzleReloj", "+ +reloj_hall_resuelto_con_medallon")]
	[InlineData(typeof(relojcontrol), "PuzleReloj,MedioMedallon", "+ +reloj_hall_resuelto")]
	[InlineData(typeof(Controlcajonmedallon), "", "+caja_medallon_cerrada")]
	[InlineData(typeof(Controlcajonmedallon), "MedioMedallonUsado", "+caja_medallon_abierta")]
	[InlineData(typeof(PuzleCocheControl), "", "+ +puzlecoches_sin_coche")]
	[InlineData(typeof(PuzleCocheControl), "CocheUsado", "+ +puzlecoches_sin_resolver")]
	[InlineData(typeof(PuzleCocheControl), "CocheUsado,PuzleCoche", "+ +puzlecoches_resuelto")]
	[InlineData(typeof(HallControl), "", "+ +puzle_sin_resolver -")]
	[InlineData(typeof(HallControl), "PuzleHall,PuertaAseo", "+ +puzle_resuelto +")]
	[InlineData(typeof(ControlPuertaCobertizo), "", "+ - -")]
	[InlineData(typeof(ControlPuertaCobertizo), "PuertaCobertizo,PuertaCoche", "+ + +")]
	[InlineData(typeof(controlarmario), "", "- -")]
	[InlineData(typeof(controlarmario), "Armario", "+ +caja_fuerte_cerrada")]
	[InlineData(typeof(controlarmario), "Armario,CajaFuerte", "+ +caja_fuerte_abierta_iman")]
	[InlineData(typeof(controlarmario), "Armario,CajaFuerte,Iman", "+ +caja_fuerte_abierta")]
	public void ARoomViewIsDrawnFromItsSavedFlags(Type view, string flags, string drawn)
	{
		// Flags runs before Build so the view reads them on load. An empty list only saves.
		NewGame();
		Flags(flags);
		Build("SubCajaSalon", () => Rig(view, "Vista"));
		Assert.Equal(drawn, View());
	}

	[Fact]
	public void TheMotorViewHumsOnlyWhenPowered()
	{
		NewGame();
		Build("SubMotor", () => Rig<minimotor>("Vista"));
		// The motor view plays no sound when unpowered. Once MotorDeposito is saved and the scene
		// reloaded, it plays once.
		Assert.Equal(0, Plays("Vista"));
		Flags("MotorDeposito");
		Go("SubMotor");
		Assert.Equal(1, Plays("Vista"));
	}
}
