/*
 * Checks the player's weapons: the change button, ammo spending with gift ammo first, each
 * weapon's shot, rifle and binocular zoom, enemy hits, projectiles, grenades and timed objects.
 * Player builds the sound board, the player camera with its button panel, two shooters (one for
 * grenades) and the muzzle glow, then runs a frame. Weapons become usable through armaNComprada
 * keys or saved ammo, which tests set with pref before the scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WeaponTests : GameTest
{
	const string Player = "obj camara\nadd camara sonidoCamara\nobj jugador jugador\nadd jugador BOTONERACAMARA\n"
		+ "obj canon\nadd canon disparadorCazador\nobj lanzador\nadd lanzador disparadorCazador soyDisparadorGranadas=true\n"
		+ "obj arma\nadd arma efectoResplandorArma\nrun 1\n";

	[Fact]
	public void ChangeWeaponCyclesThroughOwnedWeaponsAndShowsTheModel()
	{
		// Weapon 2 is bought, so one press selects it, shows its model and moves the weapon model
		// below its rest height.
		Run(@"pref arma2Comprada=SI
obj pistola
obj m16
obj modelo
add modelo efectoCambiaArma
obj armas
add armas manejadorArmas pistola=@pistola ametralladora=@m16
" + Player + "press botonCambiaArma\nrun 1");
		Assert.Equal(2, BOTONERACAMARA.armaNumero);
		Assert.True(Obj("m16").activeSelf);
		Assert.False(Obj("pistola").activeSelf);
		Assert.True(Obj("modelo").transform.localPosition.y < 0);
		// A second press cycles back to weapon 1, and within 60 frames the model is back at y 0.
		Run("press botonCambiaArma\nrun 60");
		Assert.Equal(1, BOTONERACAMARA.armaNumero);
		Assert.True(Obj("pistola").activeSelf);
		Assert.Equal(0, Obj("modelo").transform.localPosition.y);
	}

	[Theory]
	[InlineData("balasRifleREGALO", 3)]
	[InlineData("arma4Comprada", 4)]
	[InlineData("balasGranada", 5)]
	public void ChangeWeaponSkipsWeaponsNeitherOwnedNorLoaded(string pref, int weapon)
	{
		// Gift ammo, a bought key or normal ammo each make a weapon selectable. With only that one
		// set, the first press from weapon 1 jumps straight to it.
		Run("pref " + pref + (pref.StartsWith("arma") ? "=SI\n" : "=1\n") + Player + "press botonCambiaArma\nrun 1");
		Assert.Equal(weapon, BOTONERACAMARA.armaNumero);
	}

	[Theory]
	[InlineData("balasPistola=2", "gatillo", "balasPistola", "spawn bala", "sound disparoEnem 50")]
	[InlineData("arma4Comprada=SI balasBazoka=2", "gatillo", "balasBazoka", "spawn misil", "sound disparandoMisil 50")]
	[InlineData("arma4Comprada=SI balasBazoka=2 balasBazokaREGALO=2", "gatillo", "balasBazokaREGALO", "spawn misil", "sound disparandoMisil 50")]
	[InlineData("balasGranada=2", "botonGranada", "balasGranada", "spawn tomaputo", null)]
	[InlineData("balasGranada=2 balasGranadaREGALO=2", "botonGranada", "balasGranadaREGALO", "spawn tomaputo", null)]
	public void EachWeaponSpendsItsAmmoGiftFirstAndFiresItsProjectile(string prefs, string trigger, string ammo, string projectile, string sound)
	{
		// Each row gives the saved values, the button that fires, the key that must fall from 2 to
		// 1, the projectile and an optional sound. Every other value set to 2 stays at 2, which
		// shows gift ammo spent before normal ammo.
		Run("pref " + prefs.Replace(" ", "\npref ") + "\n" + Player + "press botonCambiaArma\nrun 1\npress " + trigger + "\nrun 2");
		Assert.Equal(1, Count(projectile));
		if (sound != null)
			Assert.Contains(sound, Log);
		foreach (string[] pair in prefs.Split(' ').Select(p => p.Split('=')).Where(p => p[1] == "2"))
			Assert.Equal(pair[0] == ammo ? 1 : 2, PlayerPrefs.GetInt(pair[0]));
	}

	[Fact]
	public void PistolShotGlowsAtTheMuzzle()
	{
		// One round allows one shot. The second trigger press spawns nothing, and ammo ends at 0.
		Run("pref balasPistola=1\n" + Player + "press gatillo\nrun 1\npress gatillo\nrun 1");
		Assert.Equal(1, Count("spawn bala"));
		Assert.Equal(1, Count("spawn fff"));
		Assert.Equal(0, PlayerPrefs.GetInt("balasPistola"));
	}

	[Fact]
	public void MachineGunFiresWhileHeldSpendingGiftAmmoFirst()
	{
		// Held for 12 frames, the machine gun has not fired. Over 20 more it fires twice: the
		// single gift round, then one normal round.
		Run("pref arma2Comprada=SI\npref balasAmetralladora=10\npref balasAmetralladoraREGALO=1\n" + Player + "press botonCambiaArma\nrun 1\npress gatillo 12");
		Assert.Equal(0, Count("spawn bala"));
		Run("press gatillo 20");
		Assert.Equal(2, Count("spawn bala"));
		Assert.Equal(0, PlayerPrefs.GetInt("balasAmetralladoraREGALO"));
		Assert.Equal(9, PlayerPrefs.GetInt("balasAmetralladora"));
		Assert.Contains("sound ruidoAmetralla 50", Log);
	}

	[Fact]
	public void RifleZoomsInAndFiresAfterADelay()
	{
		// Zooming the rifle narrows the field of view to 20 and slows contenedorCamaraMov's
		// turning to 5.
		Run("pref arma3Comprada=SI\npref balasRifle=3\n" + Player + "press botonCambiaArma\nrun 1\npress imagen");
		Assert.Equal(20, Script<Camera>("jugador").fieldOfView);
		Assert.Equal(5, contenedorCamaraMov.velRotacion);
		// Within 60 frames the round is taken and the shot sound plays, but the bullet and glow
		// spawn only in the next 20.
		Run("press gatillo\nrun 60");
		Assert.Contains("miraFrancotirador", Texts);
		Assert.Equal(2, PlayerPrefs.GetInt("balasRifle"));
		Assert.Contains("sound disparo 1", Log);
		Assert.Equal(0, Count("spawn bala"));
		Run("run 20");
		Assert.Equal(1, Count("spawn bala"));
		Assert.Equal(1, Count("spawn fff"));
		// Zooming out restores a view of 60 and sets MovCamaraAcelerometro's speed to 20.
		Run("press imagen");
		Assert.Equal(60, Script<Camera>("jugador").fieldOfView);
		Assert.Equal(20, MovCamaraAcelerometro.veloRota);
	}

	[Fact]
	public void BinocularsZoomOnlyWhenBought()
	{
		Run(Player);
		Assert.DoesNotContain("botonBinocular", Texts);
		// Clears the scene so that the second setup starts over with the binoculars bought.
		Engine.objects.Clear();
		Run("pref arma6Comprada=SI\n" + Player + "press botonBinocular\nrun 1");
		Assert.Equal(5, Script<Camera>("jugador").fieldOfView);
		Assert.Contains("binoculares", Texts);
		Run("press botonBinocular");
		Assert.Equal(60, Script<Camera>("jugador").fieldOfView);
	}

	[Fact]
	public void EnemyBulletTakesLifeAndBleeds()
	{
		// The hud sets valorQrestaVida to 15, and a press and a frame start play. The enemy bullet
		// then leaves 85, that is 100 less 15, along with blood, a sound and the hit overlay.
		Run("obj hud\nadd hud vidasYpuntos valorQrestaVida=15\n" + Player + "press\nrun 1\nenter jugador balaEnemigo\nrun 1");
		Assert.Equal(85, vidasYpuntos.vidas);
		Assert.Contains("spawn sangre", Log);
		Assert.Contains("sound muere 50", Log);
		Assert.Contains("fondoMeDieron", Texts);
	}

	[Fact]
	public void ProjectilesFlyExplodeOnEnemiesAndVanishInTime()
	{
		// The prefab lines define objects to spawn. boom and radio are bound to the missile's
		// explosion and kill-radius fields.
		Run(@"prefab boom
prefab radio
add radio radioMuerte
obj bala
add bala scriptMoverObjeto velocidad=60 tiempoHastaDesaparecer=1
obj misil
add misil misilJugador velocidadMisil=30 seDestruyeEn=5 explosion=@boom radioMuerte=@radio
run 30");
		// In 30 frames, half a second, the bullet at speed 60 covers 30 and the missile at speed
		// 30 covers 15.
		Assert.Equal(30, Obj("bala").transform.position.z, 3);
		Assert.Equal(15, Obj("misil").transform.position.z, 3);
		Run("enter misil enemigo\nrun 1");
		// Hitting an enemy spawns the explosion, then sss, then destroys the missile, in that
		// order.
		Assert.Equal(new[] { "spawn boom", "spawn sss", "destroy misil" }, Log);
		// By frame 86, past the bullet's one second (60 frames), both timed objects are gone.
		Run("run 55");
		Assert.Contains("destroy sss", Log);
		Assert.Contains("destroy bala", Log);
	}

	[Fact]
	public void GrenadesAndExplosivesBlowUpAndBulletsStopAtObstacles()
	{
		Run(@"obj camara
add camara sonidoCamara
obj granada
add granada arrojoDeGranada
obj barril
add barril objetoExplosivo
obj bala
add bala scriptMoverObjeto tiempoHastaDesaparecer=10
run 60");
		// In 60 frames a thrown grenade travels 17 along z, with the effort sound.
		Assert.Equal(17, Obj("granada").transform.position.z, 3);
		Assert.Contains("sound esfuerzo 1", Log);
		Run("enter granada obstaculo\ntap barril\nenter bala obstaculoEnemigo\nrun 1");
		// All three contacts happen in one frame. The spawns come in order: the grenade's
		// explosion and kill radius, then the barrel's boom and muerteRadio.
		Assert.Equal(new[] { "explosion(Clone)", "radioMuerte(Clone)", "boom", "muerteRadio" }, Log.Where(l => l.StartsWith("spawn")).Select(l => l.Substring(6)));
		Assert.Contains("sound explosion 50", Log);
		Assert.Contains("destroy granada", Log);
		Assert.Contains("destroy barril", Log);
		Assert.Contains("destroy bala", Log);
	}

	[Fact]
	public void TimedObjectsVanishAfterTheirTime()
	{
		// humo lasts 0.5 s and fuego 1 s: nothing after 25 frames, humo gone by 35, fuego by 65.
		Run("obj humo\nadd humo desaparecerEn tiempoHastaDesaparecer=0.5\nobj fuego\nadd fuego DESTRUYEobjetoEN tiempo=1\nrun 25");
		Assert.Empty(Log);
		Run("run 10");
		Assert.Equal(new[] { "destroy humo" }, Log);
		Run("run 30");
		Assert.Equal(new[] { "destroy humo", "destroy fuego" }, Log);
	}
}
