/*
 * Checks the level HUD kept by vidasYpuntos: the opening transmission, help hints and risen
 * messages, pause, victory with goal-based rewards, defeat and life clamping. It also checks the
 * life bars and the hunter-values panel. Hud builds the sound board, the ad script and a HUD with
 * a 30 second timer, a reward of 50 and three medals. Its last line is left open so that each test
 * can append settings. Playing closes that line and gets past the opening screen, leaving game
 * time running.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	const string Hud = "obj camara\nadd camara sonidoCamara\nobj anuncios\nadd anuncios mediacionHeyzap\n"
		+ "obj hud\nadd hud vidasYpuntos tiempo=30 recompensa=50 medallasGanadas=3 salirHacia=siguiente mensajeDeSoldado=\"Find the deer\" ";
	/// <summary>
	/// Runs a frame, presses with no target, then runs another frame before the test's own
	/// commands.
	/// </summary>
	const string Playing = "\nrun 1\npress\nrun 1\n";

	[Fact]
	public void HudOpensWithATransmissionThenCountsTimeDown()
	{
		// With the intro sound on, the first frame shows the soldier's message, plays its switch
		// sound and freezes time at scale 0.
		Run(Hud + "usarePresentacionSonido=true\nrun 1");
		Assert.Contains("Find the deer", Texts);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("sound SWICH 50", Log);
		// Pressing the message card resumes time. After 61 frames the 30 second timer reads 29.0
		// and the opening money shows as 100 $.
		Run("press soldadoCartel\nrun 61");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("Time: 29.0", Texts);
		Assert.Contains("Score: 0", Texts);
		Assert.Contains("Money: 100 $", Texts);
		Assert.Contains("Kills: 0", Texts);
		Assert.Contains("sound sonidoIntro 50", Log);
	}

	[Fact]
	public void HudShowsHelpHintsInTurnAndARisingMessageForThreeSeconds()
	{
		// The help button brings up the first hint within 60 frames and the next one after 180
		// more.
		Run(Hud + Playing + "press BOTONhelp\nrun 60");
		Assert.Contains("Touch & drag\n to rotate", Texts);
		Run("run 180");
		Assert.Contains("movement\n jostick", Texts);
		// Setting mensaje and prenderContadorMens from outside raises a message. It climbs more
		// than 200 pixels in 90 frames and is gone within 191 frames, just past three seconds at
		// 60 frames each.
		vidasYpuntos.mensaje = "Ability Lost";
		vidasYpuntos.prenderContadorMens = true;
		Run("run 1");
		float start = Drawn("Ability Lost").rect.y;
		Run("run 90");
		Assert.True(Drawn("Ability Lost").rect.y < start - 200);
		Run("run 100");
		Assert.DoesNotContain("Ability Lost", Texts);
	}

	[Fact]
	public void HudSendsTheSecondTransmissionAtSixteenSeconds()
	{
		// Counting the two frames of Playing, the second transmission has not come by frame 942
		// but has by 962, which brackets 16 seconds (960 frames). It freezes time like the first.
		Run(Hud + "habilito2Mensaje=true" + Playing + "run 940");
		Assert.Equal(1, Time.timeScale);
		Run("run 20");
		Assert.Contains("Primary objetive has changed. Go to the fallen apache in search of survivors!", Texts);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseStopsGameTimeAndLeaveSavesTheReturn()
	{
		// Pausing sets time scale 0 and hides the weapon-change button drawn by the player's
		// BOTONERACAMARA; Resume brings both back.
		Run(Hud + "\nobj jugador\nadd jugador BOTONERACAMARA" + Playing + "press pausaBoton\nrun 1");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("P A U S E", Texts);
		Assert.DoesNotContain("botonCambiaArma", Texts);
		Run("press Resume\nrun 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("botonCambiaArma", Texts);
		// Leave, pressed on the pause screen, saves VengoDesdeNivel as SI and loads salirHacia.
		Run("press pausaBoton\npress Leave");
		Assert.Equal("SI", PlayerPrefs.GetString("VengoDesdeNivel"));
		Assert.Equal("siguiente", Application.loadedLevelName);
	}

	[Fact]
	public void VictoryMarksTheLevelWonAndPaysTheMetGoals()
	{
		// Reaching the end trigger saves the key named by nivelGanado as SI, shows victory, plays
		// its sound and shows a video ad.
		Run(Hud + "\nobj fin\nadd fin FinalNivelTrigger nivelGanado=nivel1Ganado" + Playing + "enter fin jugador\nrun 2");
		Assert.Equal("SI", PlayerPrefs.GetString("nivel1Ganado"));
		Assert.Contains("V I C T O R Y", Texts);
		Assert.Contains("sound sonidoGanoMision 50", Log);
		Assert.Contains("ad HZVideoAd.Show", Log);
		// Each reward button pays once. Money ends at 150, the 100 shown at start plus the
		// recompensa of 50, even though its button is pressed twice.
		Run("press botonRECOMPENSAplata\npress botonRECOMPENSAgranada\npress botonRECOMPENSAbazoka\npress botonRECOMPENSAplata");
		Assert.Equal(150, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(1, PlayerPrefs.GetInt("balasGranadaREGALO"));
		Assert.Equal(1, PlayerPrefs.GetInt("balasBazokaREGALO"));
		// Next saves the three medallasGanadas and loads salirHacia.
		Run("press Next");
		Assert.Equal(3, PlayerPrefs.GetInt("medallas"));
		Assert.Equal("siguiente", Application.loadedLevelName);
	}

	[Fact]
	public void VictoryGreysAndWithholdsTheRewardsOfUnmetGoals()
	{
		vidasYpuntos.enemigosMuertos = 2; // kills of an earlier level
		// minimoEnemMuertosRecom asks for one kill, and the two left from before are not counted,
		// as Kills: 0 shows.
		Run(Hud + "minimoEnemMuertosRecom=1\nobj fin\nadd fin FinalNivelTrigger nivelGanado=n1" + Playing);
		Assert.Contains("Kills: 0", Texts);
		// About 32 seconds of play pass before the finish. Both the grenade and bazooka rewards
		// are then drawn grey and pay nothing when pressed.
		Run("run 1900\nenter fin jugador\nrun 1");
		Assert.Equal(Color.grey, Drawn("botonRECOMPENSAgranada").color);
		Assert.Equal(Color.grey, Drawn("botonRECOMPENSAbazoka").color);
		Run("press botonRECOMPENSAgranada\npress botonRECOMPENSAbazoka\npress Armory");
		Assert.Equal(0, PlayerPrefs.GetInt("balasGranadaREGALO"));
		Assert.Equal(0, PlayerPrefs.GetInt("balasBazokaREGALO"));
		// Medals are still saved as 3 with goals unmet, and Armory loads Armeria.
		Assert.Equal(3, PlayerPrefs.GetInt("medallas"));
		Assert.Equal("Armeria", Application.loadedLevelName);
	}

	[Fact]
	public void DefeatComesWhenTheLastLifeIsLost()
	{
		// With one life left, the enemy's timer runs out within 905 frames. The lost life brings
		// defeat, freezes time and shows a video ad.
		Run(Hud + "nivelToRetry=esteNivel\nobj enemigo1 0 0 10\nadd enemigo1 enemigo" + Playing);
		vidasYpuntos.vidas = 1;
		Run("run 905");
		Assert.Contains("destroy enemigo1", Log);
		Assert.Contains("D E F E A T", Texts);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("ad HZVideoAd.Show", Log);
		// Retry saves the medals and VengoDesdeNivel, then loads nivelToRetry.
		Run("press Retry");
		Assert.Equal(3, PlayerPrefs.GetInt("medallas"));
		Assert.Equal("SI", PlayerPrefs.GetString("VengoDesdeNivel"));
		Assert.Equal("esteNivel", Application.loadedLevelName);
	}

	[Fact]
	public void LifeStopsAtZeroAndAtAHundred()
	{
		Run(Hud + Playing);
		// Life set from outside is clamped on the next frame: 140 becomes 100 without defeat, and
		// -5 becomes 0 and brings defeat.
		vidasYpuntos.vidas = 140;
		Run("run 1");
		Assert.Equal(100, vidasYpuntos.vidas);
		Assert.DoesNotContain("D E F E A T", Texts);
		vidasYpuntos.vidas = -5;
		Run("run 1");
		Assert.Equal(0, vidasYpuntos.vidas);
		Assert.Contains("D E F E A T", Texts);
	}

	[Fact]
	public void LifeBarIsDrawnFromLifeOrWater()
	{
		// soyVidas reads vidas and soyAgua reads agua. Each bar's top texture is drawn twice the
		// value wide: 70 gives 140 and 30 gives 60.
		Run("obj vida\nadd vida barraGuiVida soyVidas=true\nobj agua\nadd agua barraGuiVida soyAgua=true");
		vidasYpuntos.vidas = 70;
		vidasYpuntos.agua = 30;
		Run("run 1");
		Assert.Equal(new float[] { 140, 60 }, Engine.drawn.Where(d => d.text == "TexturaArriba").Select(d => d.rect.width));
	}

	[Fact]
	public void HunterValuesShowTheSavedValuesWhereTheirFeederRuns()
	{
		// Without manejadorDatosGlobales the panel draws nothing; once it is added, the saved
		// ability, experience and money appear.
		Run("pref habilidad=30\npref experiencia=15\npref dinero=450\nobj panel\nadd panel barraTripleValores\nrun 1");
		Assert.DoesNotContain("Hunter Values", Texts);
		Run("add panel manejadorDatosGlobales\nrun 1");
		Assert.Contains("Ability:", Texts);
		Assert.Contains("Experience:", Texts);
		Assert.Contains("Equipment:", Texts);
		Assert.Contains("Money: $ 450", Texts);
		Assert.Equal(new[] { 46.2f, 46.2f, 41.25f }, Engine.drawn.Where(d => d.text == "TexturaCarga1").Select(d => d.rect.width));
		Assert.Equal(new[] { 30f, 15f, 450f }, new[] { barraTripleValores.valorBarra1Publico, barraTripleValores.valorBarra2Publico, barraTripleValores.valorBarra3Publico });
	}
}
