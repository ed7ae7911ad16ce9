/*
 * Tests for the main menu scene: each test sets saved values in PlayerPrefs, loads "anaMenu",
 * drives the menu object's public methods and reads the results back from the Animator panel
 * flags, UI texts, lock images, quality settings and the active scene. Helper properties look
 * objects up again on every access, so they always see the currently loaded scene. Timed cases
 * advance the engine with Engine.Run or Engine.Frame, since level loading and screenshot sharing
 * happen later, not at the call.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SahneTesti {
	static anaMenuKkontrol menu => bul<anaMenuKkontrol>("anaMenu");
	static Animator animator => bul<Animator>("Canvas/Panel");
	static string para => bul<TextMeshProUGUI>("Canvas/Panel/para").text;
	/// <summary>
	/// A lock counts as open when its Image is fully transparent; alpha is compared exactly with
	/// zero.
	/// </summary>
	static bool acik(string kilit) => bul<Image>(kilit).color.a==0;

	[Fact]
	public void baslangictaKayitlarGosterilir(){
		// Saved state is set before the load, because the menu reads it at start: money, unlocked
		// level 2, unlocked section 2, shotgun and grenade.
		PlayerPrefs.SetInt("para",2500);
		PlayerPrefs.SetInt("levelKilit2",1);
		PlayerPrefs.SetInt("bolum2",1);
		PlayerPrefs.SetInt("pompali",1);
		PlayerPrefs.SetInt("bomba",1);
		// A saved value of 3 gives quality level 2 and switches on the "Simple" toggle, so saved
		// values are one above the level index.
		PlayerPrefs.SetInt("kalite",3);
		SceneManager.LoadScene("anaMenu");

		Assert.Equal("<color=green>$2500</color>",para);
		Assert.True(acik("slider/1/kilit"));
		Assert.True(acik("slider/2/kilit"));
		Assert.Equal("2",bul<TextMeshProUGUI>("slider/2/TextPro").text);
		Assert.False(acik("slider/3/kilit"));
		// Locked level slots show an empty label instead of their number.
		Assert.Equal("",bul<TextMeshProUGUI>("slider/3/TextPro").text);
		Assert.True(acik("arabaliKilit"));
		Assert.False(acik("kilitm4"));
		Assert.True(acik("kilitshotgun"));
		Assert.True(acik("kilitbomba"));
		Assert.Equal(2,QualitySettings.GetQualityLevel());
		Assert.True(bul<Toggle>("Simple/Toggle").isOn);
	}

	[Fact]
	public void menulerArasindaGecilir(){
		SceneManager.LoadScene("anaMenu");
		// The first call shows the level icons and the second switches to the level buttons; each
		// later menu call clears the previous panel's flag and sets its own.
		menu.levelIconGetir();
		Assert.True(animator.GetBool("levelIconGelsinMi"));
		menu.levelIconGetir();
		Assert.False(animator.GetBool("levelIconGelsinMi"));
		Assert.True(animator.GetBool("levelButtonGelsinMi"));
		menu.marketGetir();
		Assert.False(animator.GetBool("levelButtonGelsinMi"));
		Assert.True(animator.GetBool("marketGelsinMi"));
		menu.ayarlarGetir();
		Assert.False(animator.GetBool("marketGelsinMi"));
		Assert.True(animator.GetBool("ayarlarGelsinMi"));
		menu.creditGetir();
		Assert.False(animator.GetBool("ayarlarGelsinMi"));
		Assert.True(animator.GetBool("creditGelsinMi"));
	}

	[Fact]
	public void bolumKilitliykenMenuDegismezAcikkenLevelleriniGosterir(){
		SceneManager.LoadScene("anaMenu");
		menu.levelIconGetir();
		// With section 2 still locked, asking for its levels leaves the icon panel showing.
		menu.levelButtonGetir(1);
		Assert.True(animator.GetBool("levelIconGelsinMi"));
		Assert.False(animator.GetBool("levelButtonGelsinMi"));

		PlayerPrefs.SetInt("bolum2",1);
		PlayerPrefs.SetInt("levelKilit6",1);
		menu.levelButtonGetir(1);
		Assert.True(animator.GetBool("levelButtonGelsinMi"));
		Assert.True(acik("slider/1/kilit"));
		Assert.False(acik("slider/2/kilit"));
		// Slider 1 in section 1 loads level6, while in section 0 it loads level1, so each section
		// moves level numbers on by five.
		menu.levelAc(GameObject.Find("PanelLevelButton/slider/1"));
		Engine.Run(0.5);
		Assert.Equal("level6",SceneManager.activeScene);
	}

	[Fact]
	public void levelAcYuklemeyiGosterirVeLeveli04SaniyeSonraYukler(){
		SceneManager.LoadScene("anaMenu");
		menu.levelButtonGetir(0);
		// The loading panel appears at once, but the scene is still "anaMenu" after 0.3 seconds
		// and becomes "level1" by 0.5, so the load waits roughly 0.4 seconds.
		menu.levelAc(GameObject.Find("PanelLevelButton/slider/1"));
		Assert.NotNull(GameObject.Find("Canvas/loading"));
		Engine.Run(0.3);
		Assert.Equal("anaMenu",SceneManager.activeScene);
		Engine.Run(0.2);
		Assert.Equal("level1",SceneManager.activeScene);
		Assert.Equal("Kill 3 zombies",satir(1).text);
	}

	[Fact]
	public void kilitliLevelHicbirSeyYapmaz(){
		SceneManager.LoadScene("anaMenu");
		menu.levelButtonGetir(0);
		// Slot 2 in section 0 is locked on a fresh save, so there is neither a loading panel nor a
		// scene change even a second later.
		menu.levelAc(GameObject.Find("PanelLevelButton/slider/2"));
		Engine.Run(1);
		Assert.Null(GameObject.Find("Canvas/loading"));
		Assert.Equal("anaMenu",SceneManager.activeScene);
	}

	[Fact]
	public void levelButonlarindaLevelIconGetirEnYuksekAcikLeveliOynatir(){
		PlayerPrefs.SetInt("levelKilit2",1);
		PlayerPrefs.SetInt("levelKilit3",1);
		SceneManager.LoadScene("anaMenu");
		// The third press, made while the level buttons are showing, plays the highest unlocked
		// level: level3 here.
		menu.levelIconGetir();
		menu.levelIconGetir();
		menu.levelIconGetir();
		Engine.Run(0.5);
		Assert.Equal("level3",SceneManager.activeScene);
	}

	[Theory]
	[InlineData(7500,"keles","kilitm4")]
	[InlineData(5000,"pompali","kilitshotgun")]
	[InlineData(10500,"sniper","kilitsniper")]
	[InlineData(3500,"bomba","kilitbomba")]
	public void silahBirKezSatinAlinir(int ucret,string anahtar,string kilit){
		// Starting from 20000 gives enough money for every price, for example 20000-7500 leaves
		// 12500.
		PlayerPrefs.SetInt("para",20000);
		SceneManager.LoadScene("anaMenu");
		menu.silahSatinAl(ucret);
		Assert.Equal(20000-ucret,PlayerPrefs.GetInt("para"));
		Assert.Equal("<color=green>$"+(20000-ucret)+"</color>",para);
		Assert.Equal(1,PlayerPrefs.GetInt(anahtar));
		Assert.True(acik(kilit));

		// A second purchase of an owned weapon takes no money.
		menu.silahSatinAl(ucret);
		Assert.Equal(20000-ucret,PlayerPrefs.GetInt("para"));
	}

	[Fact]
	public void yetersizParaylaSilahAlinmaz(){
		// One unit below the price buys nothing and leaves the lock closed.
		PlayerPrefs.SetInt("para",7499);
		SceneManager.LoadScene("anaMenu");
		menu.silahSatinAl(7500);
		Assert.Equal(7499,PlayerPrefs.GetInt("para"));
		Assert.Equal(0,PlayerPrefs.GetInt("keles"));
		Assert.False(acik("kilitm4"));
	}

	[Fact]
	public void kaliteKaydedilirVeSonrakiBaslangictaKurulur(){
		SceneManager.LoadScene("anaMenu");
		Toggle fast=bul<Toggle>("Fast/Toggle");
		fast.isOn=true;
		menu.kaliteToggleGetir(fast);
		// Level 1 is applied at once and stored as 2, the level plus one.
		menu.kaliteAyarla(1);
		Assert.Equal(1,QualitySettings.GetQualityLevel());
		Assert.Equal(2,PlayerPrefs.GetInt("kalite"));

		// Resetting to the default before reloading shows that the level comes back from
		// PlayerPrefs, not from what was left over.
		QualitySettings.SetQualityLevel(QualitySettings.defaultLevel);
		SceneManager.LoadScene("anaMenu");
		Assert.Equal(1,QualitySettings.GetQualityLevel());
		Assert.True(bul<Toggle>("Fast/Toggle").isOn);
	}

	[Fact]
	public void kapaliToggleKaliteyiDegistirmezKayitsizKaliteVarsayilaniKorur(){
		SceneManager.LoadScene("anaMenu");
		// With nothing saved, the default level stays and no quality toggle starts switched on.
		Assert.Equal(QualitySettings.defaultLevel,QualitySettings.GetQualityLevel());
		Assert.DoesNotContain(Sahneler.kaliteler,k=>bul<Toggle>(k+"/Toggle").isOn);

		menu.kaliteToggleGetir(bul<Toggle>("Fantastic/Toggle"));
		// The toggle passed in is off, so the quality does not change, yet 6 is still saved.
		menu.kaliteAyarla(5);
		Assert.Equal(QualitySettings.defaultLevel,QualitySettings.GetQualityLevel());
		Assert.Equal(6,PlayerPrefs.GetInt("kalite"));
	}

	[Fact]
	public void paylasilir(){
		SceneManager.LoadScene("anaMenu");
		menu.paylas();
		Assert.Same(menu.sosyalResim,AndroidSocialGate.shares.Last().screenshot);

		int paylasimlar=AndroidSocialGate.shares.Count;
		// The screenshot is captured on the next frame, so nothing is shared until Engine.Frame
		// runs; the capture is screen wide, with its pixels read and applied.
		menu.ekranGoruntusuPaylas();
		Assert.Equal(paylasimlar,AndroidSocialGate.shares.Count);
		Engine.Frame();
		Texture2D ekran=AndroidSocialGate.shares.Last().screenshot;
		Assert.Equal(paylasimlar+1,AndroidSocialGate.shares.Count);
		Assert.Equal(Screen.width,ekran.width);
		Assert.True(ekran.pixelsRead && ekran.applied);
	}

	[Fact]
	public void puanlaSiteAcCik(){
		SceneManager.LoadScene("anaMenu");
		// rate opens a store details address; siteAc opens exactly the address it is given.
		menu.rate();
		Assert.StartsWith("https://play.google.com/store/apps/details?id=",Application.openedURL);
		menu.siteAc("https://example.org/");
		Assert.Equal("https://example.org/",Application.openedURL);
		menu.exitGame();
		Assert.True(Application.quitRequested);
	}
}
