/*
 * Checks the armory, which pages through weapons and sells them and their ammo, and the item shop,
 * which sells one-time or repeatable items for saved money. Each test builds the screen, presses
 * buttons by their labels and reads saved values, drawn texts and the loaded level.
 */
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	/// <summary>
	/// The trailing run 1 lets the armory draw once before any press.
	/// </summary>
	const string Armory = "obj armeria\nadd armeria ArmeriaONGUI volverA=menu\nrun 1\n";
	/// <summary>
	/// Shows two items, the second costing 1600, and leaves the line open for each test to append
	/// the first item's terms.
	/// </summary>
	const string Shop = "obj tienda\nadd tienda ONGUIcompradorArmas boton1Visible=true boton2Visible=true condicionDineroBot2=1600 "
		+ "habilitoDinero=true habilitoBotonMoreGames=true textBoton1=Botas irA=nivel volverA=menu irAMoreGames=otrosJuegos ";

	[Fact]
	public void ArmoryShowsTheNextWeaponAndSellsItAndItsAmmo()
	{
		// One NEXT press pages to weapon 2. Its model replaces the pistol's and the display turns.
		Run(@"pref dinero=200
obj pistola
obj m16
obj giro
add giro efectoArmaArmeria
obj modelos
add modelos manejadorArmasArmeria pistola=@pistola ametralladora=@m16
" + Armory + @"press < NEXT >
run 1");
		Assert.Contains("M-16", Texts);
		Assert.True(Obj("m16").activeSelf);
		Assert.False(Obj("pistola").activeSelf);
		Assert.Equal(1, Obj("giro").transform.rotation.eulerAngles.y, 3);
		// Starting from 200, the weapon costs 60 (200 to 140) and its ammo 100 (140 to 40) for 15
		// rounds.
		Run("press BUY WEAPON");
		Assert.Equal("SI", PlayerPrefs.GetString("arma2Comprada"));
		Assert.Equal(140, PlayerPrefs.GetInt("dinero"));
		Run("press BUY");
		Assert.Equal(15, PlayerPrefs.GetInt("balasAmetralladora"));
		Assert.Equal(40, PlayerPrefs.GetInt("dinero"));
	}

	[Fact]
	public void ArmorySellsNoAmmoForAnUnownedWeaponAndLocksAnUnaffordableOne()
	{
		// Ammo for a weapon not yet bought is refused, and money stays at 100.
		Run("pref dinero=100\n" + Armory + "press < NEXT >\npress BUY");
		Assert.Equal(0, PlayerPrefs.GetInt("balasAmetralladora"));
		Assert.Equal(100, PlayerPrefs.GetInt("dinero"));
		// At 100 money the sniper is drawn grey with a padlock and no buy label, and pressing its
		// (X) label saves nothing.
		Run("press < NEXT >\npress (X) BUY WEAPON");
		Assert.Equal(Color.grey, Drawn("Sniper Angel").color);
		Assert.Contains("candadito", Texts);
		Assert.DoesNotContain("BUY WEAPON", Texts);
		Assert.Equal("", PlayerPrefs.GetString("arma3Comprada"));
		// Four more NEXT presses bring up the G-18.
		Run("press < NEXT > 4\nrun 1");
		Assert.Contains("G-18", Texts);
		Run("press BACK");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void ArmoryDebugModeResetsProgress()
	{
		// ACTIVODEBUG overwrites progress on start: 10000 money, weapon 2's key set to dd, pistol
		// ammo 0 and weapon 1 marked bought.
		Run("pref dinero=5\npref arma2Comprada=SI\npref balasPistola=7\nobj armeria\nadd armeria ArmeriaONGUI ACTIVODEBUG=true\nrun 1");
		Assert.Equal(10000, PlayerPrefs.GetInt("dinero"));
		Assert.Equal("dd", PlayerPrefs.GetString("arma2Comprada"));
		Assert.Equal(0, PlayerPrefs.GetInt("balasPistola"));
		Assert.Equal("SI", PlayerPrefs.GetString("arma1Comprada"));
	}

	[Fact]
	public void ShopSellsAOneTimeItemOnceAndLocksWhatIsUnaffordable()
	{
		Run(Shop + "condicionDineroBot1=500\nrun 1");
		Assert.Contains("Money: 2000", Texts);
		Assert.Contains("Botas", Texts);
		Assert.DoesNotContain("imagBloqBoton", Texts);
		// The one-time item sells once, leaving 2000 - 500 = 1500 after two presses. The 1600 item
		// is then locked.
		Run("press boton1\npress boton1\npress boton2");
		Assert.Equal("SI", PlayerPrefs.GetString("boton1Comprado"));
		Assert.Equal("", PlayerPrefs.GetString("boton2Comprado"));
		Assert.Equal(1500, PlayerPrefs.GetInt("dinero"));
		Assert.Contains("imagBloqBoton", Texts);
		Run("press GO!");
		Assert.Equal("nivel", Application.loadedLevelName);
	}

	[Fact]
	public void ShopRepeatPurchaseChargesEachTimeWhileMoneyLasts()
	{
		// At 800 each, three presses from 2000 buy two (2000 to 400) and the third is refused.
		// Each purchase adds valSumaPorCompr, giving 4, and no bought flag is saved.
		Run(Shop + "condicionDineroBot1=800 HabCompraRepet=true valSumaPorCompr=2\nrun 1\npress boton1 3");
		Assert.Equal(4, PlayerPrefs.GetInt("AcumulaBot1"));
		Assert.Equal(400, PlayerPrefs.GetInt("dinero"));
		Assert.Equal("", PlayerPrefs.GetString("boton1Comprado"));
		// More Games and BACK load their set levels.
		Run("press More Games!");
		Assert.Equal("otrosJuegos", Application.loadedLevelName);
		Run(Shop + "\nrun 1\npress BACK");
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
