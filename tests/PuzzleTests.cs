/*
 * Drives each puzzle scene the way a player would. A test registers or builds a scene whose
 * scripted object is rigged by Play.Rig and whose buttons send the puzzle's messages. It then taps
 * through wrong and right inputs, runs frames, and asserts the sprites, hints, inventory and
 * GameController flags that result. Several tests reload the scene with Go, or start a new game on
 * the same save folder, to check that a solved state is restored from the save and not replayed,
 * for example with no drawer sound. Hints are compared through Term, so the checks follow the
 * localization table rather than fixed strings.
 */
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;
using static Play;
using static Scenes;

/// <summary>The puzzles, each solved as a player solves it.</summary>
public class PuzzleTests
{
	/// <summary>
	/// The three lines shown when a wrong inventory item is used on a target. Checks use
	/// Assert.Contains, so any of the three is accepted.
	/// </summary>
	static string[] Wrong { get { return new[] { Term("rnd1"), Term("rn2"), Term("rnd3") }; } }

	/// <summary>
	/// Name of the sprite a tk2dSprite currently shows, which is the last SetSprite argument. It is
	/// empty for a sprite never set.
	/// </summary>
	static string Sprite(string name) { return Find<tk2dSprite>(name).CurrentSprite.name; }

	[Fact]
	public void TheHallLightsGiveTheBathroomKeyOnce()
	{
		NewGame();
		// Build registers the scene with the shared room objects plus this rig and then loads it.
		// The key object also carries the puzzle script, and each light button sends ControlPuzle
		// to it.
		Build("puzlehall", () =>
		{
			PuzleHallControl puzzle = Rig<PuzleHallControl>("Llave vieja", "CogerLlave");
			Buttons(puzzle.gameObject, "ControlPuzle", null, "Luz1", "Luz2", "Luz3", "Luz4");
		});
		Assert.Equal(Term("Guide3"), Find<TextMeshPro>("pista").text);
		// Before the puzzle is solved, a tap on the key only shows the resolve-the-puzzle hint and
		// does not take it.
		Tap("Llave vieja");
		Assert.Equal(Term("resolverpuzle"), Hint);
		// Light 2 is tapped three times, light 3 twice and light 4 once, and light 1 is left
		// alone.
		Tap("Luz2", 3);
		Tap("Luz3", 2);
		Tap("Luz4");
		// A frame is run before the checks, so any state the script settles in its frame update is
		// in place.
		Host.Frame();
		Assert.Equal("luz_amarilla_puzle_hall luz_verde_puzle_hall luz_roja_puzle_hall luz_azul_puzle_hall",
			string.Join(" ", new[] { "l1", "l2", "l3", "l4" }.Select(Sprite)));
		// Both the GameController flag and the ES2 save key are checked, so the solve must be
		// written to the save at once.
		Assert.True(gc.PuzleHall && ES2.Load<bool>("puzlehall"));
		Assert.True(Shown(Find<tk2dSprite>("cajon")));
		Assert.True(Find<SpriteRenderer>("Llave vieja").enabled);
		// After the solve, the light buttons no longer move the counters: luz1 stays 0.
		Tap("Luz1");
		Assert.Equal(0, Find<PuzleHallControl>("Llave vieja").luz1);
		// Pickups are tapped twice before the inventory is checked. The drawer sound must have
		// played exactly once over the whole solve.
		Tap("Llave vieja", 2);
		Assert.Equal("Llave vieja", Items);
		Assert.Equal(Term("llavevieja"), Hint);
		Assert.False(Find<SpriteRenderer>("Llave vieja").enabled);
		Assert.Equal(1, Plays("cajon"));

		// Reloading the solved scene shows the drawer open and the key gone without a drawer
		// sound, so the view is drawn from saved flags.
		Go("puzlehall");
		Assert.True(Shown(Find<tk2dSprite>("cajon")));
		Assert.False(Find<SpriteRenderer>("Llave vieja").enabled);
		Assert.Equal(0, Plays("cajon"));
	}

	[Fact]
	public void TheCorridorCodeLockOpensAtJH82AndStopsAtItsEnds()
	{
		// The folder is kept so the second NewGame reopens the same save.
		string folder = NewGame();
		Action room = () =>
		{
			Room();
			ControlPuzlePasillo puzzle = Rig<ControlPuzlePasillo>("Pasillo");
			Buttons(puzzle.gameObject, "ControlPuzle", null, "b1", "b2", "b3", "b4", "b5", "b6", "b7", "b8");
		};
		// The builder is registered after each NewGame, because each call starts a new world
		// through Host.NewWorld.
		Host.Register("SubPuzlePasillo", room);
		Go("SubPuzlePasillo");
		// These taps probe box1's range. One b5 tap from the start shows boton_A, and nine b1 taps
		// then reach boton_X.
		Tap("b5");
		Assert.Equal("boton_A", Sprite("box1"));
		Tap("b1", 9);
		Assert.Equal("boton_X", Sprite("box1"));
		// This sequence leaves the code J H 8 2 asserted below.
		Tap("b5", 3);
		Tap("b2", 3);
		Tap("b3", 7);
		Tap("b4");
		Host.Frame();
		Assert.Equal(Term("estupendo"), Hint);
		Assert.True(gc.PuzlePasillo);
		Assert.Equal("boton_J boton_H boton_8 boton_2", string.Join(" ", new[] { "box1", "box2", "box3", "box4" }.Select(Sprite)));
		// Once solved, b1 no longer moves its box: the counter stays 4.
		Tap("b1");
		Assert.Equal(4, Find<ControlPuzlePasillo>("Pasillo").b1);

		// The same folder reopened restores box1 to J and plays no sound on entry.
		NewGame(folder);
		Host.Register("SubPuzlePasillo", room);
		Go("SubPuzlePasillo");
		Assert.Equal("boton_J", Sprite("box1"));
		Assert.Equal(0, Plays("Pasillo"));
	}

	[Fact]
	public void TheOvenOpensWithItsKeyTakesTheStoneAndThePanelCodeLightsIt()
	{
		NewGame();
		Host.Register("subHorno", () =>
		{
			Room();
			// Rig fills the oven's scene field with puzleHorno, where the Panel button later leads
			// once the stone is in.
			ControlHorno oven = Rig<ControlHorno>("Horno", "Control", "puzleHorno");
			oven.Clave = "Llave vieja";
			Buttons(oven.gameObject, "IraPuzlePanel", null, "Panel");
		});
		Host.Register("puzleHorno", () =>
		{
			Room();
			CheckPanel panel = Rig<CheckPanel>("Teclado");
			// The panel code is 3, 7, 5. Its digit buttons are children named by digit and send
			// GetName to it, so a tapped button's name is the digit entered.
			panel.Box1 = 3;
			panel.Box2 = 7;
			panel.Box3 = 5;
			Buttons(panel.gameObject, "GetName", panel.gameObject, "1", "2", "3", "5", "7");
		});
		Go("subHorno");
		// With the door shut and no item selected, the oven shows horno3 and the panel shows
		// horno1.
		Tap("Horno");
		Assert.Equal(Term("horno3"), Hint);
		Tap("Panel");
		Assert.Equal(Term("horno1"), Hint);
		// Two items are given so the stone is still there after the key is used. Highlight selects
		// the key and lights the glow, and only then does a tap use it.
		Give("Piedra Candescente", "Llave vieja");
		Highlight("Llave vieja");
		Tap("Horno");
		Assert.True(gc.PuertaHorno);
		Assert.True(Shown(Find<tk2dSprite>("puertaHorno")));
		Assert.Equal("Piedra Candescente", Items);
		// The stone is used next. The expected pattern has the door sprite hidden again, piedra
		// shown and piedraCandescente hidden.
		Highlight("Piedra Candescente");
		Tap("Horno");
		Assert.True(gc.PiedraUsada);
		Assert.Equal("- + -", string.Join(" ", new[] { "puertaHorno", "piedra", "piedraCandescente" }.Select(n => Shown(Find<tk2dSprite>(n)) ? "+" : "-")));
		Tap("Horno");
		Assert.Equal(Term("horno5"), Hint);
		// Reaches waits out the fade to black and the load of puzleHorno.
		Tap("Panel");
		Reaches("puzleHorno");

		// The taps 1, 2, 3, 7 leave the boxes at 1 2 3. After 0.6 s they reset to 0 0 0 because
		// the code was wrong.
		Tap("1");
		Tap("2");
		Tap("3");
		Tap("7");
		Assert.Equal("1 2 3", string.Join(" ", new[] { "caja1", "caja2", "caja3" }.Select(Sprite)));
		Seconds(0.6f);
		Assert.Equal("0 0 0", string.Join(" ", new[] { "caja1", "caja2", "caja3" }.Select(Sprite)));
		Tap("3");
		Tap("7");
		Tap("5");
		// The entry 3 7 5 solves without a frame being run. Afterwards a digit tap returns false,
		// so the buttons take no more taps.
		Assert.True(gc.PuzleHorno);
		Assert.Equal("luz_boton_encendido", Sprite("luzOnOFF"));
		Assert.False(Tap("1"));

		// Back in subHorno the lit stone is shown and the oven answers with horno4.
		Go("subHorno");
		Assert.True(Shown(Find<tk2dSprite>("piedraCandescente")));
		Tap("Horno");
		Assert.Equal(Term("horno4"), Hint);
	}

	[Fact]
	public void TheSafeCodeColoursItsDigitsAndGivesTheMagnet()
	{
		NewGame();
		Build("puzlecajafuerte", () =>
		{
			Controlcajafuerte safe = Rig<Controlcajafuerte>("CajaFuerte");
			safe.Box1 = 3;
			safe.Box2 = 5;
			safe.Box3 = 6;
			safe.Box4 = 8;
			// The magnet child is renamed, moved out of the safe and made a tap target that sends
			// CogerLlave to the safe.
			safe.iman.name = "Iman";
			safe.iman.transform.parent = null;
			Tap(safe.iman.gameObject, "CogerLlave", safe.gameObject);
			Buttons(safe.gameObject, "GetName", safe.gameObject, "3", "5", "6", "8", "9");
		});
		Tap("Iman");
		Assert.Equal(Term("resolverpuzle"), Hint);
		// The entry 5 3 9 8 against the code 3 5 6 8 is expected to colour the digits. The 5 and
		// 3, which are in the code but misplaced, turn yellow, the 9, which is not in it, turns
		// red, and the 8, in place, turns green.
		foreach (string digit in new[] { "5", "3", "9", "8" }) Tap(digit);
		Host.Frame();
		Assert.Equal(new[] { Color.yellow, Color.yellow, Color.red, Color.green },
			new[] { "caja1", "caja2", "caja3", "caja4" }.Select(n => Find<tk2dSprite>(n).color));
		// A further tap right after the wrong entry leaves caja1 on 5. After 0.6 s the box reads
		// asterisco and is red.
		Tap("3");
		Assert.Equal("5", Sprite("caja1"));
		Seconds(0.6f);
		Assert.Equal("asterisco", Sprite("caja1"));
		Assert.Equal(Color.red, Find<tk2dSprite>("caja1").color);
		foreach (string digit in new[] { "3", "5", "6", "8" }) Tap(digit);
		// The right code saves cajafuerte at once and shows both the open safe and the magnet.
		Assert.True(gc.CajaFuerte && ES2.Load<bool>("cajafuerte"));
		Assert.True(Shown(Find<tk2dSprite>("caja")) && Shown(Find<tk2dSprite>("Iman")));
		Assert.False(Tap("3"));
		Tap("Iman", 2);
		Assert.Equal("Iman", Items);
		Assert.Equal(Term("uniman"), Hint);
		Assert.False(Shown(Find<tk2dSprite>("Iman")));

		// On reload the boxes show the code and the taken magnet stays hidden.
		Go("puzlecajafuerte");
		Assert.Equal("3 5 6 8", string.Join(" ", new[] { "caja1", "caja2", "caja3", "caja4" }.Select(Sprite)));
		Assert.False(Shown(Find<tk2dSprite>("Iman")));
	}

	[Fact]
	public void TheMotorSwitchesPowerTheTankDialsWhichGiveTheGlowingStone()
	{
		NewGame();
		Host.Register("SubDeposito", () =>
		{
			Room();
			// The tank script sits on the stone object. Dial1 to Dial3 send Aguja1method to
			// Aguja3method to it.
			ControlPuzleDeposito tank = Rig<ControlPuzleDeposito>("Piedra Candescente", "CogerLlave");
			for (int i = 1; i <= 3; i++) Buttons(tank.gameObject, "Aguja" + i + "method", null, "Dial" + i);
		});
		Go("SubDeposito");
		Assert.Equal(Term("Guide3"), Find<TextMeshPro>("pista").text);
		// Without motor power a dial tap only shows nocorriente and leaves agu1 at 0. The red
		// light is on and the green one off.
		Tap("Dial1");
		Assert.Equal(Term("nocorriente"), Hint);
		Assert.Equal(0, Find<ControlPuzleDeposito>("Piedra Candescente").agu1);
		Assert.True(Shown(Find<tk2dSprite>("luzroja")) && !Shown(Find<tk2dSprite>("luzverde")));

		Build("SubPuzleMotor", () =>
		{
			PuzleMotor motor = Rig<PuzleMotor>("Motor");
			// Each switch is the child of its own Palanca object made by Make. The test reads that
			// object's angle.
			for (int i = 1; i <= 6; i++) Buttons(motor.gameObject, "ControlPuzle", Make("Palanca" + i), "interruptor" + i);
		});
		Tap("interruptor2", 2);
		Tap("interruptor1");
		// After one tap Palanca1 reads 0 degrees, and after two taps Palanca5 reads 180.
		Assert.Equal(0f, GameObject.Find("Palanca1").transform.localEulerAngles.z);
		Tap("interruptor5");
		Tap("interruptor5");
		Assert.Equal(180f, GameObject.Find("Palanca5").transform.localEulerAngles.z);
		Tap("interruptor3");
		Tap("interruptor4");
		Host.Frame();
		Assert.True(gc.MotorDeposito && ES2.Load<bool>("motordeposito"));
		Assert.True(Shown(Find<tk2dSprite>("luxverde")));
		// The lights end with switches 1, 3 and 4 on and switches 2, 5 and 6 off. Switches 2 and 5
		// were tapped twice and 6 not at all, and this state powers the tank and saves
		// motordeposito.
		Assert.Equal("+ - + + - -", string.Join(" ", Enumerable.Range(1, 6).Select(i => Shown(Find<tk2dSprite>("luz" + i)) ? "+" : "-")));
		// After the solve, switch 6 no longer lights luz6.
		Tap("interruptor6");
		Assert.False(Shown(Find<tk2dSprite>("luz6")));

		Go("SubDeposito");
		Assert.True(Shown(Find<tk2dSprite>("luzverde")));
		// Dial taps of 4, 7 and 2 open the drawer and show the stone's mesh. Aguja1 reads 180 and
		// agu1 stays 4 on a later tap.
		Tap("Dial1", 4);
		Tap("Dial2", 7);
		Tap("Dial3", 2);
		Host.Frame();
		Assert.True(gc.PuzleDeposito);
		Assert.True(Shown(Find<tk2dSprite>("cajon")) && Find<MeshRenderer>("Piedra Candescente").enabled);
		Assert.Equal(180f, Find<Transform>("Aguja1").localEulerAngles.z);
		Tap("Dial1");
		Assert.Equal(4, Find<ControlPuzleDeposito>("Piedra Candescente").agu1);
		// Taking the stone also sets PiedraHorno, the flag the pickup tests check.
		Tap("Piedra Candescente", 2);
		Assert.Equal("Piedra Candescente", Items);
		Assert.True(gc.PiedraHorno);
		Assert.Equal(Term("tengopiedracande"), Hint);
	}

	[Fact]
	public void TheCarDialsTurnOnlyWithTheCarPlacedAndGiveTheCarKey()
	{
		NewGame();
		Build("puzleCoches", () =>
		{
			PuzleCoche puzzle = Rig<PuzleCoche>("Llave Coche", "CogerLlave");
			puzzle.Clave = "Coche";
			Buttons(puzzle.gameObject, "ControlPuzle", null, "Boton1", "Boton2", "Boton3");
			Buttons(puzzle.gameObject, "PonerCoche", null, "Hueco");
		});
		Assert.Equal("sin_coche", Sprite("c1"));
		// Without the car, a dial tap only shows nofuncionapuzle and leaves coche1 at 0.
		Tap("Boton1");
		Assert.Equal(Term("nofuncionapuzle"), Hint);
		Assert.Equal(0, Find<PuzleCoche>("Llave Coche").coche1);
		// With nothing selected the slot shows faltacoche. With the magnet selected it shows one
		// of the wrong-item lines.
		Tap("Hueco");
		Assert.Equal(Term("faltacoche"), Hint);
		Give("Iman", "Coche");
		Highlight("Iman");
		Tap("Hueco");
		Assert.Contains(Hint, Wrong);
		Highlight("Coche");
		// Using the car removes it from the inventory and shows coche_verde_1 in c1.
		Tap("Hueco");
		Assert.True(gc.CocheUsado);
		Assert.Equal("Iman", Items);
		Assert.Equal("coche_verde_1", Sprite("c1"));

		// Three Boton1 taps take c1 from 1 to 4. In the same way, four Boton2 taps give rojo_5 and
		// seven Boton3 taps give beige_8.
		Tap("Boton1", 3);
		Assert.Equal("coche_verde_4", Sprite("c1"));
		Tap("Boton1", 5);
		Tap("Boton2", 4);
		Tap("Boton3", 7);
		Assert.Equal("coche_rojo_5 coche_beige_8", Sprite("c2") + " " + Sprite("c3"));
		Host.Frame();
		Assert.True(gc.PuzleCoche);
		Assert.True(Find<SpriteRenderer>("Llave Coche").enabled);
		Tap("Llave Coche", 2);
		Assert.Equal("Iman,Llave Coche", Items);
		Assert.Equal(Term("tengollavecoche"), Hint);
	}

	[Fact]
	public void TheLeversBounceBetween0And4AndGiveTheBlueMedallion()
	{
		NewGame();
		Build("puzlehab1", () =>
		{
			// The medallion object carries the lever script, and each of the four buttons sends
			// ControlPuzle to it.
			PuzleHab1Control puzzle = Rig<PuzleHab1Control>("Medallon Azul", "CogerLlave");
			Buttons(puzzle.gameObject, "ControlPuzle", null, "Boton1", "Boton2", "Boton3", "Boton4");
		});
		Tap("Medallon Azul");
		Assert.Equal(Term("resolverpuzle"), Hint);
		Tap("Boton1");
		Tap("Boton2", 4);
		Tap("Boton3", 4);
		Host.Frame();
		// After one Boton1 tap and four taps each on Boton2 and Boton3, lever p3 stands at y 300.
		Assert.Equal(300f, Find<Transform>("p3").position.y);
		Tap("Boton3");
		Tap("Boton4", 2);
		Host.Frame();
		// One more Boton3 tap and two Boton4 taps give -100 300 165 45, which solves and slides
		// the left door to x -573.4.
		Assert.Equal("-100 300 165 45", string.Join(" ", new[] { "p1", "p2", "p3", "p4" }.Select(n => Find<Transform>(n).position.y)));
		Assert.True(gc.PuzleHab1);
		Assert.Equal(-573.4f, Find<Transform>("puertaizquierda").localPosition.x);
		Assert.True(Find<SpriteRenderer>("Medallon Azul").enabled);
		// After solving, Boton1 no longer moves the lever: palo1 stays 1.
		Tap("Boton1");
		Assert.Equal(1, Find<PuzleHab1Control>("Medallon Azul").palo1);
		Tap("Medallon Azul", 2);
		Assert.Equal("Medallon Azul", Items);
		Assert.Equal(Term("unmedallonazul"), Hint);
	}

	[Fact]
	public void TheSymbolBookGivesTheBedroomKey()
	{
		NewGame();
		Build("SubLibroCocina", () =>
		{
			// The book's key child is renamed and made a tap target that sends CogerLlave to the
			// book.
			PuzleLibro book = Rig<PuzleLibro>("Libro");
			book.llave.name = "Llave animales";
			Tap(book.llave.gameObject, "CogerLlave", book.gameObject);
			Buttons(book.gameObject, "ControlPuzle", null, "Ciervo", "Escarabajo", "Aguila", "Escorpion", "Mariposa", "Lagarto");
		});
		// The key takes no taps until the book opens.
		Assert.False(Tap("Llave animales"));
		Tap("Ciervo");
		Assert.True(Shown(Find<tk2dSprite>("cie")));
		// Escarabajo, Escorpion, Mariposa and Lagarto, after the first Ciervo, leave the puzzle
		// unsolved. A second Ciervo tap then solves it, and esca is hidden afterwards.
		Tap("Escarabajo");
		Tap("Escorpion");
		Tap("Mariposa");
		Tap("Lagarto");
		Host.Frame();
		Assert.False(gc.PuzleLibroCocina);
		Tap("Ciervo");
		Host.Frame();
		Assert.True(gc.PuzleLibroCocina && ES2.Load<bool>("librococina"));
		Assert.True(Shown(Find<tk2dSprite>("libroabierto")) && Shown(Find<tk2dSprite>("Llave animales")));
		Assert.False(Shown(Find<tk2dSprite>("esca")));
		// Once solved, Aguila no longer sets its field.
		Tap("Aguila");
		Assert.False(Find<PuzleLibro>("Libro").aguila);
		Assert.True(Tap("Llave animales"));
		Tap("Llave animales");
		Assert.Equal("Llave animales", Items);
		Assert.Equal(Term("unallave"), Hint);

		// After a reload the book shows open, and the key, already taken, takes no taps.
		Go("SubLibroCocina");
		Assert.False(Tap("Llave animales"));
		Assert.True(Shown(Find<tk2dSprite>("libroabierto")));
	}

	[Fact]
	public void ThePicturePiecesRotateIntoPlace()
	{
		NewGame();
		Build("SubPuzleCuadro", () =>
		{
			GameObject logic = Make("Puzle");
			logic.AddComponent<Puzzle1Logic2>();
			for (int i = 0; i < 4; i++)
			{
				GameObject piece = Make("Pieza" + i, "pieces");
				piece.AddComponent<AudioSource>();
				Tap(piece, "ControlPieza", logic);
			}
		});
		Puzzle1Logic2 puzzle = Find<Puzzle1Logic2>("Puzle");
		// Start angles are random among the four right angles, so the checks are written against
		// piecesrot and not fixed numbers.
		Assert.All(puzzle.piecesrot, r => Assert.Contains(r, new[] { 0, -90, -180, -270 }));
		Tap("Pieza0");
		// piecesrot is read after the tap. For example, -90 normalises to 270, which the transform
		// angle must match.
		Assert.Equal((360 + puzzle.piecesrot[0]) % 360, (int)Find<Transform>("Pieza0").localEulerAngles.z);
		// A random start can be one tap from solved, so the flag is only required to match whether
		// all pieces are at 0.
		Assert.Equal(puzzle.piecesrot.All(r => r == 0), gc.PuzleCuadro);
		// The taps still needed are angle/90. For example, -270 gives 90/90 = 1 tap, and 0 gives
		// none. This assumes each tap turns a piece 90 degrees toward 0.
		for (int i = 0; i < 4; i++) Tap("Pieza" + i, (360 + puzzle.piecesrot[i]) % 360 / 90);
		Assert.True(gc.PuzleCuadro && ES2.Load<bool>("puzleCuadro"));
		Assert.Equal(Term("resueltopuzle"), Hint);
		// Once solved, a piece tap plays no sound and leaves its angle at 0.
		int plays = Plays("Pieza0");
		Tap("Pieza0");
		Assert.Equal(plays, Plays("Pieza0"));
		Assert.Equal(0, puzzle.piecesrot[0]);
	}

	[Fact]
	public void TenMinuteAndNineHourClicksSolveTheClockAndGiveTheHalfMedallion()
	{
		NewGame();
		Build("SubReloj", () =>
		{
			puzlereloj clock = Rig<puzlereloj>("Medio Medallon", "CogerLlave");
			Buttons(clock.gameObject, "Minutos", null, "Minutos");
			Buttons(clock.gameObject, "Horas", null, "Horas");
		});
		Tap("Medio Medallon");
		Assert.Equal(Term("resolverpuzle"), Hint);
		// Ten minute taps and two hour taps put the hour hand at 0. One more gives 330, so each
		// hour tap turns it by -30 degrees.
		Tap("Minutos", 10);
		Tap("Horas", 2);
		Assert.Equal(0f, Find<Transform>("horas").localEulerAngles.z);
		Tap("Horas");
		Assert.Equal(330f, Find<Transform>("horas").localEulerAngles.z);
		Host.Frame();
		// Three hour taps are not enough to solve.
		Assert.False(gc.PuzleReloj);
		// Six more taps, nine in all, solve. 330 - 6 × 30 = 150 is the angle checked after the
		// reload.
		Tap("Horas", 6);
		Host.Frame();
		Assert.True(gc.PuzleReloj && ES2.Load<bool>("puzlereloj"));
		Assert.True(Shown(Find<tk2dSprite>("cajon")) && Find<SpriteRenderer>("Medio Medallon").enabled);
		Tap("Medio Medallon", 2);
		Assert.Equal("Medio Medallon", Items);
		Assert.Equal(Term("mediomedallon"), Hint);
		Assert.Equal(1, Plays("cajon"));

		Go("SubReloj");
		Assert.Equal(150f, Find<Transform>("horas").localEulerAngles.z);
		Assert.False(Find<SpriteRenderer>("Medio Medallon").enabled);
		Assert.Equal(0, Plays("cajon"));
	}

	[Fact]
	public void ThreeMedallionsOpenTheBoxWithTheKey()
	{
		NewGame();
		Build("SubCajamedallones", () =>
		{
			// The key object carries the box script. Each hole sends MedallonNaranjaUse,
			// MedallonVerdeUse or MedallonAzulUse, with Clave names matching the given items.
			controlcajamedallones box = Rig<controlcajamedallones>("Llave", "CogerLlave");
			box.ClaveNaranja = "Medallon Naranja";
			box.ClaveVerde = "Medallon Verde";
			box.ClaveAzul = "Medallon Azul";
			foreach (string colour in new[] { "Naranja", "Verde", "Azul" }) Buttons(box.gameObject, "Medallon" + colour + "Use", null, "Hueco" + colour);
		});
		Tap("Llave");
		Assert.Equal(Term("encontrarmedallon"), Hint);
		Tap("HuecoNaranja");
		Assert.Equal(Term("encajamedallon"), Hint);
		Give("Medallon Naranja", "Medallon Verde", "Medallon Azul");
		Highlight("Medallon Verde");
		// The green medallion in the orange hole gives a wrong-item line and is not used.
		Tap("HuecoNaranja");
		Assert.Contains(Hint, Wrong);
		foreach (string colour in new[] { "Naranja", "Verde", "Azul" })
		{
			Highlight("Medallon " + colour);
			Tap("Hueco" + colour);
			Assert.True(Shown(Find<tk2dSprite>("medallon" + colour)));
			// A frame runs after each medallion so the box can react before the next one.
			Host.Frame();
		}
		// Items skips the inventory's first slot, so an empty string means all three medallions
		// were used up.
		Assert.Equal("", Items);
		Assert.True(gc.MedallonNaranjaUsado && gc.MedallonVerdeUsado && gc.MedallonAzulusado);
		Assert.True(gc.Cajamedallones && ES2.Load<bool>("cajamedallones"));
		Assert.True(Shown(Find<tk2dSprite>("cajon")) && Find<SpriteRenderer>("Llave").enabled);
		Tap("Llave", 2);
		Assert.Equal("Llave", Items);
		Assert.Equal(Term("unallave"), Hint);
		Assert.Equal(1, Plays("cajon"));
	}

	[Fact]
	public void TheHalfMedallionOpensTheDrawerWithTheSilverKey()
	{
		NewGame();
		Build("SubCuadroAbierto", () =>
		{
			// The hole holds the drawer script and sends MedioMedallon. The key child is renamed
			// and sends CogerLlavePlata.
			ControlMedioMedallon drawer = Rig<ControlMedioMedallon>("Hueco", "MedioMedallon");
			drawer.Clave = "Medio Medallon";
			drawer.llave.name = "Llave Plata";
			Tap(drawer.llave.gameObject, "CogerLlavePlata", drawer.gameObject);
		});
		// The key cannot be taken while the drawer is shut, and a tap only shows cajoncerrado.
		Tap("Llave Plata");
		Assert.Equal(Term("cajoncerrado"), Hint);
		Tap("Hueco");
		Assert.Equal(Term("medioencaja"), Hint);
		Give("Medio Medallon");
		Highlight("Medio Medallon");
		Tap("Hueco");
		Assert.True(gc.MedioMedallonUsado && ES2.Load<bool>("mediomedallonusado"));
		Assert.Equal("", Items);
		Assert.True(Shown(Find<tk2dSprite>("cajon")) && Shown(Find<tk2dSprite>("Llave Plata")));
		Tap("Llave Plata", 2);
		Assert.Equal("Llave Plata", Items);
		Assert.Equal(Term("llaveplata"), Hint);
		Assert.False(Shown(Find<tk2dSprite>("Llave Plata")));
	}

	[Fact]
	public void TheGloveboxPieceOpensItAndTheOrangeMedallionCanBeTaken()
	{
		NewGame();
		// The glovebox script sits on the medallion object and expects Pieza Guantera as its key
		// item.
		Build("InteriorCoche", () => Rig<GuanteraControl>("Medallon Naranja", "PonerPiezaGuantera").Clave = "Pieza Guantera");
		Assert.Equal(Term("Guide5"), Find<TextMeshPro>("pista").text);
		AudioSource sound = Find<AudioSource>("Medallon Naranja");
		// A tap without the piece shows guantera and plays clip 1. Rig names the clips 0, 1 and 2,
		// so the last name played tells which clip played.
		Tap("Medallon Naranja");
		Assert.Equal(Term("guantera"), Hint);
		Assert.Equal("1", sound.played.Last().name);
		Give("Pieza Guantera");
		Highlight("Pieza Guantera");
		Tap("Medallon Naranja");
		Assert.True(gc.Guantera && ES2.Load<bool>("guantera"));
		Assert.True(Shown(Find<tk2dSprite>("guantera")) && Shown(Find<tk2dSprite>("Medallon Naranja")));
		Assert.Equal("", Items);
		Tap("Medallon Naranja", 2);
		Assert.Equal("Medallon Naranja", Items);
		Assert.Equal(Term("tengomedallonnaranja"), Hint);
		// Taking the medallion plays clip 2.
		Assert.Equal("2", sound.played.Last().name);
		Assert.False(Shown(Find<tk2dSprite>("Medallon Naranja")));
	}

	[Fact]
	public void TheMagnetInTheBathtubSlidesUpAndLeadsOn()
	{
		NewGame();
		Build("SubBanera", () =>
		{
			ControlIman bath = Rig<ControlIman>("Banera", "FuncionAbrir", "aseo");
			bath.Clave = "Iman";
			// Rig leads the tub to aseo, and speed 100 sets how fast it moves.
			bath.speed = 100;
		});
		// Build has already loaded SubBanera, so aseo only has to be registered before the tub
		// leads there.
		Host.Register("aseo", Room);
		Assert.False(Shown(Find<tk2dSprite>("Banera")));
		Tap("Banera");
		Assert.Equal(Term("unabanera"), Hint);
		Give("Iman");
		Highlight("Iman");
		Tap("Banera");
		Assert.True(gc.Banera && ES2.Load<bool>("banera"));
		Assert.True(Shown(Find<tk2dSprite>("Banera")));
		Assert.Equal("", Items);
		// Ten seconds after opening, a second tap starts the slide. The tub is expected below -400
		// and rising a second later, then hidden, then the scene moves to aseo.
		Seconds(10);
		Tap("Banera");
		Host.Frame();
		float low = Find<Transform>("Banera").position.y;
		Seconds(1);
		Assert.True(Find<Transform>("Banera").position.y > low && low < -400);
		Seconds(5);
		Assert.False(Shown(Find<tk2dSprite>("Banera")));
		Reaches("aseo");
	}
}
