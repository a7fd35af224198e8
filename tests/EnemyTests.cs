/*
 * Drives the enemy scripts through the host's text commands and checks the results in the event
 * log, the vidasYpuntos statics and saved values. It covers a soldier that patrols and fires once
 * the player is near, deaths by bullet or blast, a timed enemy that costs a life, a sniper, an
 * enemy spawner, a follower and ammo pickups. Each test builds its scene with obj and add lines
 * and advances frames with run. It simulates contacts with enter, stay or tap.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
	/// <summary>
	/// Shared soldier scene: the sound board on a camera, a player at z 20 with its button panel,
	/// and a soldier with two animation flags on.
	/// </summary>
	const string Soldier = "obj camara\nadd camara sonidoCamara\nobj jugador jugador 0 0 20\nadd jugador BOTONERACAMARA\n"
		+ "obj soldado\nadd soldado pruebaAnimacionesSoldado animacion2=true animacionGuardia=true\n";

	[Fact]
	public void SoldierPatrolsThenShootsAtThePlayerOnceClose()
	{
		Run(Soldier + "run 60");
		// After 60 frames of patrol the soldier has walked 1.5 units along z.
		Assert.Equal(1.5f, Obj("soldado").transform.position.z, 3);
		Assert.Contains("animation soldado MG_Casual_walk", Log);
		// JugadorCerca switches the soldier to its shooting animation. Still, no shot spawns for
		// 100 frames, and exactly one comes in the next 20.
		Run("enter soldado JugadorCerca\nrun 100");
		Assert.Equal(0, Count("spawn pamm"));
		Assert.Contains("animation soldado MG_OneHand_shooting_Squat", Log);
		Run("run 20");
		Assert.Equal(1, Count("spawn pamm"));
		Assert.Contains("sound disparoEnem 0.4", Log);
		// After jugadorSeFue, 200 more frames bring no second shot.
		Run("enter soldado jugadorSeFue\nrun 200");
		Assert.Equal(1, Count("spawn pamm"));
	}

	[Fact]
	public void SoldierDiesToABulletOrABlastAndPays()
	{
		// Two soldiers with different animation flags each take two hits on separate frames:
		// soldado from balaJugador only, otro from radioMuerte and then balaJugador. The points
		// and money asserted below are the totals of both deaths.
		Run(Soldier + "obj otro\nadd otro pruebaAnimacionesSoldado animacion3=true\nrun 1\nenter soldado balaJugador\nenter otro radioMuerte\nrun 1\nenter soldado balaJugador\nenter otro radioMuerte\nenter otro balaJugador\nrun 1");
		Assert.Equal(115, vidasYpuntos.puntos);
		Assert.Equal(100, vidasYpuntos.dinero);
		Assert.Contains("animation soldado MG_Die_on_back", Log);
		Assert.Contains("animation otro MG_Die_on_back", Log);
		Assert.Equal(2, Count("spawn sangre"));
		// Three hundred frames later only soldado's object is destroyed; otro, built with
		// animacion3, stays.
		Run("run 300");
		Assert.Contains("destroy soldado", Log);
		Assert.DoesNotContain("destroy otro", Log);
		Assert.Equal(0, Count("spawn pamm"));
	}

	[Fact]
	public void TimedEnemyCostsALifeUnlessTappedFirst()
	{
		// malo is tapped at frame 60 and dies within 31 frames. lento is never tapped.
		Run("obj camara\nadd camara sonidoCamara\nobj malo\nadd malo enemigo\nobj lento\nadd lento enemigo\nrun 60\ntap malo\nrun 31");
		Assert.Contains("spawn sangre", Log);
		Assert.Contains("sound muere 0.25", Log);
		Assert.Contains("destroy malo", Log);
		// Frames run from the test's start: at frame 896 (60 + 31 + 805) vidas is still 0, and by
		// frame 906 lento has cost a life, leaving -1.
		Run("run 805");
		Assert.Equal(0, vidasYpuntos.vidas);
		Run("run 10");
		Assert.Equal(-1, vidasYpuntos.vidas);
		Assert.True(vidasYpuntos.meDieron);
		Assert.Contains("destroy lento", Log);
	}

	[Fact]
	public void SniperShootsWhileItSeesThePlayerAndDiesToABullet()
	{
		Run("obj jugador jugador 10 0 0\nadd jugador BOTONERACAMARA\nobj francotirador\nadd francotirador enemigoFrancotirador\nadd francotirador disparadorFrancotirador\nrun 1");
		// Seventy single-frame stays keep the sniper seeing the player. In that time one bullet
		// spawns and the sniper turns to yaw 90, toward the player placed at x 10.
		Run(string.Concat(Enumerable.Repeat("stay francotirador jugador\nrun 1\n", 70)));
		Assert.Equal(1, Count("spawn bala(Clone)"));
		Assert.Equal(90, Obj("francotirador").transform.rotation.eulerAngles.y, 3);
		Assert.Contains("animation francotirador MG_TwoHhands_shooting_staying", Log);
		// Two bullet stays on consecutive frames kill the sniper. This kill alone pays 75 points
		// and 50 money, and the death animation is the last event logged.
		Run("stay francotirador balaJugador\nrun 1\nstay francotirador balaJugador\nrun 1");
		Assert.Equal(75, vidasYpuntos.puntos);
		Assert.Equal(50, vidasYpuntos.dinero);
		Assert.Equal(1, Count("spawn sangre"));
		Assert.Equal("animation francotirador MG_Die_on_back", Log.Last());
	}

	[Fact]
	public void SpawnerSendsEnemiesUntilOneStandsInItsWay()
	{
		// With both the start delay and the interval set to 1, one enemy is sent within 125
		// frames.
		Run("obj generador\nadd generador generadorEnemigos tiempoHastaArranque=1 tiempoEntreEnvios=1\nrun 125");
		Assert.Equal(1, Count("spawn Enemigo"));
		// While an enemigo stays in the spawner, 60 frames pass with no new enemy. Once the stay
		// stops, the next one follows within 130 frames.
		Run("stay generador enemigo\nrun 60");
		Assert.Equal(1, Count("spawn Enemigo"));
		Run("run 130");
		Assert.Equal(2, Count("spawn Enemigo"));
	}

	[Fact]
	public void FollowerKeepsToItsEnemyUntilBlood()
	{
		// On its first frame the follower copies the position of the object bound by @enemigo1,
		// here (4, 5, 6).
		Run("obj enemigo1 4 5 6\nobj sombra\nadd sombra ObstaculoSigueEnemigo enemigoPosicion=@enemigo1\nrun 1");
		Assert.Equal("(4, 5, 6)", Obj("sombra").transform.position.ToString());
		Run("enter sombra blood\nrun 1");
		// Touching blood destroys it, and nothing else is logged.
		Assert.Equal(new[] { "destroy sombra" }, Log);
	}

	[Fact]
	public void PickupAddsGiftAmmoAndVanishes()
	{
		// A touch by an enemy gives nothing, so the saved gift ammo stays at 5.
		Run("pref balasAmetralladoraREGALO=5\nobj camara\nadd camara sonidoCamara\nobj caja\nadd caja REGALADORcosas regalarBalasAmetralladora=true cantidadAregalar=30\nenter caja enemigo");
		Assert.Equal(5, PlayerPrefs.GetInt("balasAmetralladoraREGALO"));
		Run("enter caja jugador\nrun 2");
		// The player's touch adds cantidadAregalar to the saved value, 5 + 30 = 35. The reload
		// sound plays before the box is destroyed.
		Assert.Equal(35, PlayerPrefs.GetInt("balasAmetralladoraREGALO"));
		Assert.Equal(new[] { "sound cargarArmaS 50", "destroy caja" }, Log);
	}

	[Fact]
	public void ResettingPickupReplacesAmmoAndGivesLife()
	{
		// With borraAnterioryRegala, the bazooka gift is set to 2 rather than added to 5. Pistol
		// ammo goes to the non-gift key balasPistola, the machine-gun gift it was not asked for
		// keeps 5, and vidas ends at 40.
		Run("pref balasBazokaREGALO=5\npref balasAmetralladoraREGALO=5\nobj caja\nadd caja REGALADORcosas borraAnterioryRegala=true regalarBalasBazoka=true regalarBalasPistola=true regalarVida=true cantidadAregalar=2\nenter caja jugador");
		Assert.Equal(2, PlayerPrefs.GetInt("balasBazokaREGALO"));
		Assert.Equal(2, PlayerPrefs.GetInt("balasPistola"));
		Assert.Equal(5, PlayerPrefs.GetInt("balasAmetralladoraREGALO"));
		Assert.Equal(40, vidasYpuntos.vidas);
	}
}
