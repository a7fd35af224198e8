/*
 * Checks the screens between levels: the daily reward on the main menu, the main-menu buttons and
 * quit dialog, the episode list, an episode's level map and the deer briefing. Each scene is built
 * from obj and add commands and driven with press, run and key. Results are read from the drawn
 * texts, the loaded level name and saved values, all of which GameTest clears before each test.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// The main menu with the armory target set. Tests put MostroRecompensa=SI in front of it where
	/// the daily reward must stay away.
	/// </summary>
	const string MainMenu = "obj menu\nadd menu MenuOngui IrAmasGames=Armeria\nrun 1\n";
	/// <summary>
	/// The episode list, with a scene for each episode and nivelToRetry as Back's target.
	/// </summary>
	const string Episodes = "obj menu\nadd menu MenuOngui MENUepisodios=true IRepisodio1=ep1 IRepisodio2=ep2 IRepisodio3=ep3 nivelToRetry=principal\nrun 1\n";
	/// <summary>
	/// The map of episode 1, with a saved key per level read for progress, a scene per level, an
	/// extra level, the key that opens episode 2 and its scene.
	/// </summary>
	const string Map = "obj mapa\nadd mapa MenuDeNiveles numeroEspisodio=1 nombre1DeNivYep=n1 nombre2DeNivYep=n2 nombre3DeNivYep=n3 nombre4DeNivYep=n4 "
		+ "EpisAhabilitar=episodio2Habilitado NextHaciaEpisodio=ep2 nivel1=l1 nivel2=l2 nivel3=l3 nivel4=l4 nivelE=le salirHacia=campania\nrun 1\n";

	[Fact]
	public void DailyRewardPausesAfterASecondAndAHalfAndPaysOnClaim()
	{
		// The offer is not drawn after 60 frames but is after 100, and it freezes time.
		Run("obj menu\nadd menu MenuOngui\nrun 60");
		Assert.DoesNotContain("Claim daily reward!", Texts);
		Run("run 40");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Claim daily reward!", Texts);
		// Claiming saves that the reward was shown, sets the day counter to 1, pays turn 0's 200
		// money and resumes time.
		Run("press botonRegalo1");
		Assert.Equal("SI", PlayerPrefs.GetString("MostroRecompensa"));
		Assert.Equal(1, PlayerPrefs.GetInt("NumeroDiaJuego"));
		Assert.Equal(200, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData(0, "dinero", 200, 1)]
	[InlineData(1, "balasBazoka", 1, 2)]
	[InlineData(2, "balasGranada", 1, 3)]
	[InlineData(3, "balasAmetralladora", 10, 0)]
	public void DailyRewardsComeInTurnAndWrapAfterTheFourth(int turn, string key, int gift, int next)
	{
		// All four buttons are pressed. The saved turn's gift is paid, and the turn moves up by
		// one, wrapping from 3 back to 0.
		Run("pref numeroRecompensa=" + turn + "\nobj menu\nadd menu MenuOngui\nrun 100\npress botonRegalo1\npress botonRegalo2\npress botonRegalo3\npress botonRegalo4");
		Assert.Equal(gift, PlayerPrefs.GetInt(key));
		Assert.Equal(next, PlayerPrefs.GetInt("numeroRecompensa"));
		Assert.Equal(1, PlayerPrefs.GetInt("NumeroDiaJuego"));
	}

	[Fact]
	public void DailyRewardIsNotOfferedTwice()
	{
		// With the reward already shown, 120 frames pass with time running and the menu drawn.
		Run("pref MostroRecompensa=SI\n" + MainMenu + "run 120");
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain("Claim daily reward!", Texts);
		Assert.Contains("Campaign", Texts);
	}

	[Fact]
	public void MainMenuLoadsCampaignAndArmory()
	{
		Run("pref MostroRecompensa=SI\n" + MainMenu + "press Campaign");
		Assert.Equal("menuEPISODIOS", Application.loadedLevelName);
		Run(MainMenu + "press Armory");
		Assert.Equal("Armeria", Application.loadedLevelName);
	}

	[Fact]
	public void QuitAsksFirstAndYesForgetsTheRewardAndQuits()
	{
		// Quit opens a confirmation that freezes time. NO returns to the menu without quitting.
		Run("pref MostroRecompensa=SI\n" + MainMenu + "press Quit\nrun 1");
		Assert.Contains("Do you really want to leave?", Texts);
		Assert.Equal(0, Time.timeScale);
		Run("press NO\nrun 1");
		Assert.Contains("Campaign", Texts);
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain("quit", Log);
		// YES quits and saves MostroRecompensa as NO.
		Run("press Quit\npress YES");
		Assert.Contains("quit", Log);
		Assert.Equal("NO", PlayerPrefs.GetString("MostroRecompensa"));
	}

	[Fact]
	public void EpisodeListOpensEpisodeOneAndKeepsLockedOnesShut()
	{
		// Episode 2 has no enabled key, so its button is grey and pressing it loads nothing.
		// Episode 1 needs no key and sets VengoDesdeNivel to NO.
		Run(Episodes + "press (2) -Black and Blood-");
		Assert.Equal(Color.grey, Drawn("(2) -Black and Blood-").color);
		Assert.Null(Application.loadedLevelName);
		Run("press (1) -The escape-");
		Assert.Equal("ep1", Application.loadedLevelName);
		Assert.Equal("NO", PlayerPrefs.GetString("VengoDesdeNivel"));
	}

	[Fact]
	public void EpisodeListOpensAnEnabledEpisodeAndGoesBack()
	{
		// An episodio3Habilitado value of SI opens episode 3.
		Run("pref episodio3Habilitado=SI\n" + Episodes + "press (3) -Total Destruction-");
		Assert.Equal("ep3", Application.loadedLevelName);
		Run(Episodes + "press Back");
		Assert.Equal("principal", Application.loadedLevelName);
	}

	[Fact]
	public void EpisodeMapShowsTheIntroThenTheProgressAndOpenLevels()
	{
		// Coming with VengoDesdeNivel=NO, the map first shows the episode intro, and GO then GO
		// Now! pass it.
		Run("pref VengoDesdeNivel=NO\npref n1=SI\n" + Map);
		Assert.Contains("Episode : 1", Texts);
		Run("press GO\npress GO Now!\nrun 1");
		Assert.Contains("25%", Texts);
		// With only level 1 won the map shows 25%. Buttons sit at x 50, 250, 450 and 650 for
		// levels 1 to 4. The x 450 button stays shut and x 250 loads l2, the only level logged.
		Run("press NEXT\npress imagenBotonNivel@450,100\npress imagenBotonNivel@250,100");
		Assert.Equal(new[] { "level l2" }, Log.FindAll(l => l.StartsWith("level")));
	}

	[Fact]
	public void EpisodeMapLocksLevelsByProgressAndOpensNextOnlyAtAHundred()
	{
		// Arriving from a level skips the intro. Only n2 is set, yet the map shows 50%, so
		// progress follows the furthest level marked. At 50% NEXT leaves episode 2 shut, and the
		// special button loads nivelE.
		Run("pref VengoDesdeNivel=SI\npref n2=SI\n" + Map + "run 1\npress NEXT\npress imagBotonNivelEsp");
		Assert.Contains("50%", Texts);
		Assert.Equal("", PlayerPrefs.GetString("episodio2Habilitado"));
		Assert.Equal("le", Application.loadedLevelName);
		// Level 4 stays shut while level 3 opens.
		Run(Map + "run 1\npress imagenBotonNivel@650,100\npress imagenBotonNivel@450,100");
		Assert.DoesNotContain("level l4", Log);
		Assert.Equal("l3", Application.loadedLevelName);
		// Once n4 is won, every button opens its own level, from x 50 to l1 through x 650 to l4.
		Run("pref n4=SI\n");
		string[] places = { "50,100", "250,100", "450,100", "650,100" };
		for (int i = 0; i < places.Length; i++)
		{
			Run(Map + "run 1\npress imagenBotonNivel@" + places[i]);
			Assert.Equal("l" + (i + 1), Application.loadedLevelName);
		}
		// At 100%, NEXT saves episodio2Habilitado as SI and loads NextHaciaEpisodio.
		Run(Map + "run 1\npress NEXT");
		Assert.Equal("SI", PlayerPrefs.GetString("episodio2Habilitado"));
		Assert.Equal("ep2", Application.loadedLevelName);
		Run("pref VengoDesdeNivel=SI\n" + Map + "press Back");
		Assert.Equal("campania", Application.loadedLevelName);
		Run(Map + "press Armory");
		Assert.Equal("Armeria", Application.loadedLevelName);
		// Escape goes back: the last two loads are the Armory press just before and then
		// salirHacia.
		Run(Map + "key escape\nrun 2");
		Assert.Equal(new[] { "level Armeria", "level campania" }, Log.GetRange(Log.Count - 2, 2));
	}

	[Fact]
	public void DeerBriefingShowsTheTableAndGoesToTheHunt()
	{
		// The briefing draws its fields as given. GO! loads WARnivel1 and Back loads volverA.
		const string Briefing = "obj info\nadd info OnguiMuestraCiervo nombre=Venado olfato=90% irAnivel=otro volverA=mapa\nrun 1\n";
		Run(Briefing);
		Assert.Contains("Venado", Texts);
		Assert.Contains("90%", Texts);
		Run("press GO!");
		Assert.Equal("WARnivel1", Application.loadedLevelName);
		Run(Briefing + "press Back");
		Assert.Equal("mapa", Application.loadedLevelName);
	}
}
