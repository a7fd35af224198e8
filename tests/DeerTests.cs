/*
 * These tests drive the deer scripts through host commands passed to Run. They then check the
 * scripts' static fields, the objects in the scene, the happenings log and the drawn GUI texts.
 * Zone numbers are picked through the saved zonaElegida value, and triggers stand for the player's
 * bullets and the range checks. Several tests count frames exactly, so they depend on each frame
 * lasting 1/60 s.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DeerTests : GameTest
{
	/// <summary>
	/// A deer object that is named and tagged ciervo, whose script has soyCiervoZona1 set true.
	/// </summary>
	const string Deer = "obj ciervo ciervo\nadd ciervo CiervoAnimaciones soyCiervoZona1=true\n";
	/// <summary>
	/// Two grazing zones, one at (30, 0, 40) with zonaPastoreo and one at (-50, 0, 0) with
	/// zonaPastoreo1.
	/// </summary>
	const string Zones = "obj zona1 zonaPastoreo 30 0 40\nadd zona1 zonaPastoreo\nobj zona2 zonaPastoreo -50 0 0\nadd zona2 zonaPastoreo1\n";

	[Fact]
	public void BulletKillsTheDeerCountsTheKillAndAsksForAnother()
	{
		Run("pref zonaElegida=2\nobj hud\nadd hud vidasYpuntos minimoEnemMuertosRecom=1 tiempo=100\nrun 1\npress\n" + Deer + "run 1\nenter ciervo balaJugador\nrun 2");
		Assert.Equal(6, vidasYpuntos.habilidad);
		Assert.Contains("Kills: 1", Texts);
		Assert.True(Script<vidasYpuntos>("hud").metasParaRecom2);
		Assert.True(generadorDeCiervos.generarCiervo);
		Assert.Contains("spawn sangre", Log);
		Assert.Contains("animation ciervo death", Log);
	}

	[Theory]
	[InlineData(1, 3, -2)]
	[InlineData(2, 6, -3)]
	[InlineData(3, 15, -6)]
	[InlineData(4, 0, 0)]
	public void AbilityIsWonOnAHitAndLostOnAMissByZone(int zone, int won, int lost)
	{
		// The near-player trigger fires first, then a bullet ten frames later, so the deer is hit
		// and the ability grows by the zone's win amount, for example 6 in zone 2.
		Run("pref zonaElegida=" + zone + "\n" + Deer + "run 1\nenter ciervo JugadorCerca\nrun 10\nenter ciervo balaJugador\nrun 30");
		Assert.Equal(won, vidasYpuntos.habilidad);
		Assert.Equal("Ability WON!\n\n+score\n\n+$ money $", vidasYpuntos.mensaje);
		// The second deer is never hit. The ability holds through 30 frames after its trigger and
		// drops within the next two, so in zone 1 it goes from 3 to 1.
		Run("obj otro ciervo\nadd otro CiervoAnimaciones\nrun 1\nenter otro JugadorCerca\nrun 29");
		Assert.Equal(won, vidasYpuntos.habilidad);
		Run("run 2");
		Assert.Equal(won + lost, vidasYpuntos.habilidad);
		Assert.Equal("Ability Lost", vidasYpuntos.mensaje);
		Assert.True(vidasYpuntos.prenderContadorMens);
	}

	[Fact]
	public void MissedDeerFleesToTheNextGrazingZoneAndStopsThere()
	{
		Run(Zones + Deer + "run 1\nenter ciervo JugadorCerca\nrun 31\nrun 60");
		// A yaw of 270 degrees faces -x, toward the zone at x = -50, which the deer has passed x =
		// -15 on its way to.
		Assert.Equal(270, Obj("ciervo").transform.rotation.eulerAngles.y, 3);
		Assert.True(Obj("ciervo").transform.position.x < -15);
		Assert.Contains("animation ciervo run", Log);
		// Once the grazing-zone trigger arrives, the deer stops and plays idle1 as its last
		// animation.
		Run("enter ciervo zonaPastoreo\nrun 1");
		float x = Obj("ciervo").transform.position.x;
		Run("run 30");
		Assert.Equal(x, Obj("ciervo").transform.position.x);
		Assert.Equal("animation ciervo idle1", Log.Last());
	}

	[Fact]
	public void LingeringPlayerMakesTheDeerFlee()
	{
		Run(Zones + Deer + "run 30");
		// With no player trigger the deer stays at its starting x of 0 for 30 frames.
		Assert.Equal(0, Obj("ciervo").transform.position.x);
		Run("stay ciervo JugadorLejos\nrun 30");
		Assert.True(Obj("ciervo").transform.position.z > 5);
	}

	[Fact]
	public void DeadDeerNeitherFleesNorDiesTwice()
	{
		// Two bullet hits in one frame count one kill and the zone 1 gain of 3 once, and the later
		// stay trigger leaves z at 0.
		Run("pref zonaElegida=1\n" + Zones + Deer + "run 1\nenter ciervo balaJugador\nenter ciervo balaJugador\nstay ciervo JugadorLejos\nrun 30");
		Assert.Equal(3, vidasYpuntos.habilidad);
		Assert.Equal(1, vidasYpuntos.enemigosMuertos);
		Assert.Equal(0, Obj("ciervo").transform.position.z);
	}

	[Fact]
	public void HitZoneRaisesItsOwnFlagOnlyForAPlayerBullet()
	{
		Run("obj cuello\nadd cuello detecorZonaImpacto soyimpactoMedio=true\nenter cuello balaEnemigo");
		// An enemy bullet on a hit zone records nothing at all.
		Assert.Empty(Log);
		Run("enter cuello balaJugador");
		Assert.True(vidasYpuntos.huboTiroMedio);
		Assert.False(vidasYpuntos.huboTiroExcelente);
		Assert.False(vidasYpuntos.huboTiroMalo);
		Assert.Equal(new[] { "spawn sangre" }, Log);
	}

	[Fact]
	public void PointerTurnsToTheDeer()
	{
		Run("obj flecha\nadd flecha apuntaAciervo\nobj ciervo ciervo 10 0 0\nadd ciervo CiervoAnimaciones\nrun 2");
		// The deer is at (10, 0, 0) and the pointer at the origin, so LookRotation toward +x gives
		// a yaw of 90 degrees.
		Assert.Equal(90, Obj("flecha").transform.rotation.eulerAngles.y, 3);
	}

	[Theory]
	[InlineData(1, 18, 30, 56, 31)]
	[InlineData(2, 18, 45, 56, 45)]
	[InlineData(3, 80, 40, 100, 65)]
	public void PlayerTriggersAreSizedByZone(int zone, float nearDepth, float nearOffset, float farDepth, float farOffset)
	{
		// Each zone sets the depth and z offset of the near and far player triggers, and the far
		// trigger is 42 wide in every zone.
		Run("pref zonaElegida=" + zone + "\nobj cerca\nadd cerca escaladorDeColisionadores soyJugadorCerca=true\nobj lejos\nadd lejos escaladorDeColisionadores soyJugadorLejos=true\nrun 1");
		Assert.Equal(nearDepth, Obj("cerca").transform.localScale.z);
		Assert.Equal(nearOffset, Obj("cerca").transform.localPosition.z);
		Assert.Equal(farDepth, Obj("lejos").transform.localScale.z);
		Assert.Equal(farOffset, Obj("lejos").transform.localPosition.z);
		Assert.Equal(42, Obj("lejos").transform.localScale.x);
	}

	[Fact]
	public void EachRequestSpawnsTheNextOfFourDeerAtTheNextPoint()
	{
		Run(@"obj p1 0 0 0
obj p2 10 0 0
obj p3 20 0 0
obj p4 30 0 0
prefab z1 uno
prefab z2 dos
prefab z3 tres
prefab z4 cuatro
obj generador
add generador generadorDeCiervos zonaApariciones1=@p1 zonaApariciones2=@p2 zonaApariciones3=@p3 zonaApariciones4=@p4 ciervoZ1=@z1 ciervoZ2=@z2 ciervoZ3=@z3 ciervoZ4=@z4
run 1");
		// Five requests for four spawn points: the fifth deer wraps back to the first point,
		// prefab and tag.
		for (int i = 0; i < 5; i++)
		{
			generadorDeCiervos.generarCiervo = true;
			Run("run 1");
		}
		GameObject[] deer = Engine.objects.Where(o => o.name.StartsWith("ciervo")).ToArray();
		Assert.Equal(new[] { "ciervo", "ciervo1", "ciervo2", "ciervo3", "ciervo" }, deer.Select(o => o.name));
		Assert.Equal(new float[] { 0, 10, 20, 30, 0 }, deer.Select(o => o.transform.position.x));
		Assert.Equal(new[] { "uno", "dos", "tres", "cuatro", "uno" }, deer.Select(o => o.tag));
	}
}
