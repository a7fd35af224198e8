/*
 * Checks scripts that move or decorate the world: the sound board, the alarm and truck, keyboard
 * walking with head bob and a follower, weapon sway, pitch from keys and tilt, and the rolling
 * ball. It also covers the random player start, scenery motion, the helicopter crash and the ad
 * calls. Scenes come from host commands, and results are read from transforms, script fields and
 * the event log.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
	[Fact]
	public void SoundBoardPlaysEachRequestedClipOnce()
	{
		Run("obj camara\nadd camara sonidoCamara\nrun 1");
		// Setting the four static flags requests their clips. Within two frames each plays once,
		// in this order and at these volumes.
		sonidoCamara.huboExplosion = true;
		sonidoCamara.huboMuerteEnem = true;
		sonidoCamara.cargarArma = true;
		sonidoCamara.huboDisparo = true;
		Run("run 2");
		Assert.Equal(new[] { "sound disparo 1", "sound muere 0.25", "sound explosion 50", "sound cargarArmaS 50" }, Log);
	}

	[Fact]
	public void PlayerSetsOffTheAlarmAndTheTruck()
	{
		// An enemy does not set off the alarm. The player starts both the alarm and the truck.
		Run("obj camara\nadd camara sonidoCamara\nobj alarma\nadd alarma generadorSonido\nobj camion\nadd camion EfectoSiVeJugador\nenter alarma enemigo\nrun 1");
		Assert.Empty(Log);
		Run("enter alarma jugador\nenter camion jugador\nrun 60");
		Assert.Equal(new[] { "sound sonidoAlarma 50", "sound camionPasando 50" }, Log);
		// The truck moves 25 along x in 60 frames and is destroyed within 500 more.
		Assert.Equal(25, Obj("camion").transform.position.x, 3);
		Run("run 500");
		Assert.Contains("destroy camion", Log);
	}

	[Fact]
	public void KeysTurnAndWalkTheCameraThatBobsAndIsFollowed()
	{
		// w is held for 60 frames and then a for 30. The camera ends at yaw 40, and the asserts
		// place it 10 units out along that 40 degree heading. ojo copies its position and yaw.
		Run("obj camara\nadd camara contenedorCamaraMov\nobj cabeza\nadd cabeza efectoCamaraCamina\nobj ojo\nadd ojo FollowTransform targetTransform=@camara faceForward=true\nkey w\nrun 60\nkey\nkey a\nrun 30\nkey");
		Transform camara = Obj("camara").transform;
		Assert.Equal(40, camara.rotation.eulerAngles.y, 3);
		Assert.Equal(10 * Math.Sin(40 * Math.PI / 180), camara.position.x, 3);
		Assert.Equal(10 * Math.Cos(40 * Math.PI / 180), camara.position.z, 3);
		Assert.Equal(camara.position, Obj("ojo").transform.position);
		Assert.Equal(40, Obj("ojo").transform.rotation.eulerAngles.y, 3);
		Assert.Equal(1.96 + 0.2 * Math.Sin(12.5), Obj("cabeza").transform.localPosition.y, 3);
		Run("key z\nrun 30");
		Assert.Equal(0, Obj("camara").transform.position.x, 3);
	}

	[Fact]
	public void WalkingSwaysTheWeaponThatThenTurnsBack()
	{
		// Turning with a sways the pistol to its rotacionMax of 10 and shifts it sideways. After
		// 60 idle frames it faces forward again.
		Run("obj camara\nadd camara contenedorCamaraMov\nobj pistola\nadd pistola efectoArmaAlCaminar soyPistola=true rotacionMax=10\nkey a\nrun 30\nkey");
		Transform pistola = Obj("pistola").transform;
		Assert.Equal(10, pistola.rotation.eulerAngles.y, 0);
		Assert.Equal(-0.187 + 0.03 * Math.Sin(5), pistola.localPosition.x, 2);
		Run("run 60");
		Assert.InRange(pistola.forward.x, -0.01f, 0.01f);
	}

	[Fact]
	public void KeysAndTiltPitchTheViewWithinItsLimits()
	{
		// Sixty frames of z pitch the view to about 10 degrees, held both in rotacion and in the
		// transform's x angle. Full tilt on z then takes it to about -20 within 120 frames.
		Run("obj vista\nadd vista MovCamaraAcelerometro\nkey z\nrun 60\nkey");
		MovCamaraAcelerometro vista = Script<MovCamaraAcelerometro>("vista");
		Assert.InRange(vista.rotacion, 10, 10.34f);
		Assert.Equal(vista.rotacion, Obj("vista").transform.rotation.eulerAngles.x, 3);
		Run("tilt 0 0 1\nrun 120");
		Assert.InRange(vista.rotacion, -20.34f, -20);
		// The view's transform is also kept in the static posicionJugador.
		Assert.Same(Obj("vista").transform, MovCamaraAcelerometro.posicionJugador);
	}

	[Fact]
	public void TiltRollsTheBall()
	{
		// Tilt on x rolls the ball along z only, and its forward vector pitches as it rolls.
		Run("obj bola\nadd bola RollABall speed=60\ntilt 1 0 0\nrun 60");
		Transform bola = Obj("bola").transform;
		Assert.Equal(30.5, bola.position.z, 3);
		Assert.Equal(0, bola.position.x, 3);
		Assert.Equal(-Math.Sin(61), bola.forward.y, 2);
		Assert.Equal(Math.Cos(61), bola.forward.z, 2);
	}

	[Fact]
	public void PlayerStartsAtOneOfThreePointsByTheDraw()
	{
		// Thirty seeds exercise the draw: below 0.33 gives the first point, below 0.66 the second,
		// and anything else the third. Clearing objects each round keeps Obj finding the new
		// player rather than an old one.
		for (int seed = 0; seed < 30; seed++)
		{
			Engine.objects.Clear();
			UnityEngine.Random.InitState(seed);
			Run("obj jugador\nadd jugador aparecedorDeJugadorAleatorio\nrun 1");
			float draw = Script<aparecedorDeJugadorAleatorio>("jugador").valorAleaotrio;
			string expected = draw < 0.33f ? "(0, 0, 0)" : draw < 0.66f ? "(-390, 0, 314)" : "(-52, 0, 338)";
			Assert.Equal(expected, Obj("jugador").transform.position.ToString());
		}
	}

	[Fact]
	public void SceneryTurnsSwaysShowsGrassAndWalks()
	{
		// sector starts switched off, and PASTO turns it on when JugadorLejos enters.
		Run("obj molino\nadd molino girarOBJETO\nobj hierba\nadd hierba efectoRotacionPasto\nobj sector\noff sector\nobj pasto\nadd pasto PASTO soyPasto=true sectorPasto=@sector\n"
			+ "obj soldadito\nadd soldadito animacionSoldadoMenu\nobj fueguito\nadd fueguito animacionSoldadoMenu soyFueguito=true");
		Run("run 60");
		Assert.Equal(6, Obj("molino").transform.rotation.eulerAngles.y, 3);
		Assert.Equal(1, Obj("hierba").transform.rotation.eulerAngles.y, 1);
		Assert.Equal(1, Obj("pasto").transform.rotation.eulerAngles.y, 3);
		Assert.Equal(-0.4f, Obj("fueguito").transform.position.z, 3);
		Assert.Contains("animation soldadito walk", Log);
		Run("enter pasto JugadorLejos\nrun 60");
		Assert.True(Obj("sector").activeSelf);
		Assert.Equal(0, Obj("hierba").transform.forward.x, 2);
		Run("run 1083");
		Assert.Equal(-13.83f, Obj("fueguito").transform.position.x, 3);
		Assert.Equal(14.58f, Obj("fueguito").transform.position.y, 3);
		Assert.InRange(Obj("fueguito").transform.position.z, 11.35f, 11.41f);
	}

	[Fact]
	public void HelicopterFliesThenCrashesOnceAndVanishes()
	{
		Run("obj aspas\nadd aspas rotacionAletasHelicoptero rotacion=true\nobj helicoptero\nadd helicoptero rotacionAletasHelicoptero movimientoVert=true\nrun 60");
		Assert.Equal(240, Obj("aspas").transform.rotation.eulerAngles.y, 1);
		Assert.Equal("(0, 2, -5)", Obj("helicoptero").transform.position.ToString());
		// Nothing is logged through frame 770. Between 770 and 890 the helicopter drops below 25
		// and spawns caboom once, and both objects are destroyed within 320 more frames.
		Run("run 710");
		Assert.Empty(Log);
		Run("run 120");
		Assert.Equal(new[] { "spawn caboom" }, Log);
		Assert.True(Obj("helicoptero").transform.position.y < 25);
		Run("run 320");
		Assert.Contains("destroy helicoptero", Log);
		Assert.Contains("destroy aspas", Log);
	}

	[Fact]
	public void AdsStartThenShowAnInterstitialOnceAndAVideoWhenAsked()
	{
		// Start is called with the configured id, then the test suite opens and a video is
		// fetched.
		Run("obj anuncios\nadd anuncios mediacionHeyzap testeoPrendido=true voyAusarVideo=true dispararSiempreUnaVez=true\nrun 1");
		Assert.Equal(new[] { "ad HeyzapAds.Start YOUR_HEYZAP_PUBLISHER_ID", "ad HeyzapAds.ShowMediationTestSuite", "ad HZVideoAd.Fetch" }, Log);
		// dispararSiempreUnaVez shows the interstitial once within 100 frames.
		Run("run 100");
		Assert.Equal(1, Count("ad HZInterstitialAd.Show"));
		// Setting disparoMuestraVideo shows the video, the fifth and last call logged.
		mediacionHeyzap.disparoMuestraVideo = true;
		Run("run 2");
		Assert.Equal("ad HZVideoAd.Show", Log.Last());
		Assert.Equal(5, Log.Count);
	}
}
