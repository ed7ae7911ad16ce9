/*
 * Each test loads a scene built by Sahneler and drives it with frames and messages. The tests
 * check the mission texts, the completion marks and the PlayerPrefs a finished level writes.
 * Engine.Run advances in frames of 0.02 s, so the timed checks depend on how fast TeleType types
 * and on the gaps between lines. Tests read the scene through helpers inherited from SahneTesti.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : SahneTesti {
	static vp_FPPlayerEventHandler oyuncu => bul<vp_FPPlayerEventHandler>("Player");

	/// <summary>
	/// Loads the level and waits until its three missions are typed.
	/// </summary>
	static void yukle(int n){
		SceneManager.LoadScene("level"+n);
		// Eight seconds covers all the typing: the next test sees the third line complete by 7.6
		// s.
		Engine.Run(8);
	}

	[Fact]
	public void gorevler3SaniyeArayIleYazilir(){
		SceneManager.LoadScene("level1");
		Assert.Equal("Kill 3 zombies",satir(1).text);
		Assert.Equal(0,satir(1).maxVisibleCharacters);
		Engine.Run(1);
		Assert.Equal(14,satir(1).maxVisibleCharacters);
		Engine.Run(1.9);
		Assert.Equal("",satir(2).text);
		Engine.Run(0.2);
		Assert.Equal("Break 4 crates",satir(2).text);
		Engine.Run(3);
		Assert.Equal("Kill 9 zombies",satir(3).text);
		Engine.Run(1.5);
		Assert.Equal(14,satir(3).maxVisibleCharacters);
	}

	[Fact]
	public void ikinciGorevBirinciYazilirkenDeTamYazilir(){
		SceneManager.LoadScene("level1");
		Engine.Run(0.1);
		string uzun=new string('x',100);
		bul<TMPro.Examples.TeleType>("PanelGorevler").Gorev2Yazdir(uzun);
		Engine.Run(2.8);
		Assert.Equal(14,satir(1).maxVisibleCharacters);
		Assert.Equal(100,satir(2).maxVisibleCharacters);
	}

	[Fact]
	public void level1OldurmelerVeKirilanKutularlaBiter(){
		yukle(1);
		oldur(2);
		Assert.False(tamam(1));
		oldur(1);
		// Mission 1 is marked on the third kill only. One second later its line has been replaced
		// by "mission accomplished".
		Assert.True(tamam(1));
		Engine.Run(1);
		Assert.Equal("mission accomplished",satir(1).text);

		for(int i=1;i<=3;i++){
			GameObject.Find("kutu"+i).SendMessage("Die");
		}
		Assert.False(tamam(2));
		GameObject.Find("kutu4").SendMessage("Die");
		Assert.True(tamam(2));
		// The fourth crate marks mission 2 and sends the civilian running to insanHedef.
		Assert.Equal(GameObject.Find("insanHedef").transform.position,bul<NavMeshAgent>("insan").destination);
		Assert.True(bul<Animator>("insan").GetBool("kosuyorMu"));

		oldur(5);
		Assert.False(tamam(3));
		Assert.Equal(0,PlayerPrefs.GetInt("levelKilit2"));
		oldur(1);
		Assert.True(tamam(3));
		Assert.Equal(1,PlayerPrefs.GetInt("levelKilit2"));
		Assert.Equal(1000,PlayerPrefs.GetInt("para"));
		// Finishing level 1 unlocks level 2 and pays 1000, but leaves chapter 2 (bolum2) locked.
		Assert.Equal(0,PlayerPrefs.GetInt("bolum2"));
	}

	[Fact]
	public void level2DepoPatlayincaZombilerGelir(){
		yukle(2);
		Assert.Null(GameObject.Find("depoZombi1"));
		GameObject.Find("depo").SendMessage("Die");
		Assert.NotNull(GameObject.Find("depoZombi1"));
		Assert.True(tamam(1));
		oldur(3);
		Assert.True(tamam(2));
		oldur(9);
		Assert.True(tamam(3));
		Assert.Equal(1,PlayerPrefs.GetInt("levelKilit3"));
	}

	[Fact]
	public void gorevYalnizcaTamSayidaIsaretlenir(){
		yukle(2);
		oyunKontrol kontrol=bul<oyunKontrol>("oyunKontrol");
		// Missions are marked only at the exact count. A count of 4 skips the 3 of mission 2. Then
		// 11+1 gives 12, which marks mission 3 alone. Mission 1 stays unmarked, and level 3 stays
		// locked.
		kontrol.oldurulenAdamSayisi=4;
		bul<level2Gorevleri>("oyunKontrol").GorevKontrolEt();
		Assert.False(tamam(2));
		kontrol.oldurulenAdamSayisi=11;
		oldur(1);
		Assert.True(tamam(3));
		Assert.False(tamam(1));
		Assert.Equal(0,PlayerPrefs.GetInt("levelKilit3"));
	}

	[Fact]
	public void level3HedeflerMermiVerirBosSilahIkinciMermiHedefiniAcar(){
		yukle(3);
		navigasyonOkScript ok=bul<navigasyonOkScript>("navigasyonOk");
		gir("hedef0");
		Assert.Equal(3,oyuncu.AmmoCount("sniperbullet"));
		Assert.Same(GameObject.Find("hedef1").transform,ok.donulecekPozisyon);

		// With an empty weapon, hedef2 is still not found after a frame. Entering hedef1 hides the
		// arrow for one frame, and the arrow then points at hedef2.
		oyuncu.CurrentWeaponAmmoCount.Set(0);
		Engine.Frame();
		Assert.Null(GameObject.Find("hedef2"));
		gir("hedef1");
		Assert.Null(GameObject.Find("navigasyonOk"));
		Engine.Frame();
		Assert.NotNull(GameObject.Find("navigasyonOk"));
		Assert.Same(GameObject.Find("hedef2").transform,ok.donulecekPozisyon);
		gir("hedef2");
		Assert.Equal(15,oyuncu.AmmoCount("sniperbullet"));
		Engine.Frame();
		Assert.Same(GameObject.Find("hedef3").transform,ok.donulecekPozisyon);

		oldur(3);
		Assert.True(tamam(1));
		oldur(5);
		Assert.True(tamam(2));
		oldur(7);
		Assert.True(tamam(3));
		Assert.Equal(1,PlayerPrefs.GetInt("levelKilit4"));
	}

	[Fact]
	public void level4IlkHedefTufekVerirZombileriUyandirirBirinciGoreviIsaretler(){
		yukle(4);
		Assert.Null(GameObject.Find("ilkZombi"));
		gir("hedef0");
		Assert.Contains("AssaultRifle01",oyuncu.weapons);
		Assert.Equal(400,oyuncu.AmmoCount("machinegunbullet"));
		Assert.NotNull(GameObject.Find("ilkZombi"));
		Assert.True(tamam(1));
		oldur(20);
		Assert.True(tamam(2));
		oldur(25);
		Assert.True(tamam(3));
		Assert.Equal(1,PlayerPrefs.GetInt("levelKilit5"));
	}

	[Fact]
	public void hedefYalnizcaOyuncuyaVeBirKezOder(){
		yukle(4);
		// An entry by an object tagged "zombi" pays nothing. Two entries by the player pay once,
		// 400 rounds rather than 800.
		gir("hedef0","zombi");
		Assert.Equal(0,oyuncu.AmmoCount("machinegunbullet"));
		gir("hedef0");
		gir("hedef0");
		Assert.Equal(400,oyuncu.AmmoCount("machinegunbullet"));
	}

	[Fact]
	public void level5HedeflerMermiVerirOldurmelerIkinciVeUcuncuGoreviIsaretler(){
		yukle(5);
		gir("hedef0");
		Assert.Contains("AssaultRifle01",oyuncu.weapons);
		Assert.Equal(400,oyuncu.AmmoCount("machinegunbullet"));
		oldur(20);
		Assert.True(tamam(2));
		oldur(25);
		Assert.True(tamam(3));
	}

	[Fact]
	public void level6IlkHedefFisekVerirVeLevelBiter(){
		yukle(6);
		gir("hedef0");
		Assert.Equal(50,oyuncu.AmmoCount("ShotgunShell"));
		Assert.True(tamam(1));
		oldur(25);
		Assert.True(tamam(2));
		oldur(20);
		Assert.True(tamam(3));
		Assert.Equal(1,PlayerPrefs.GetInt("levelKilit7"));
	}

	[Fact]
	public void bolumSonuBirKezKaydedilirVeSonrakiBolumuAcar(){
		// Money goes from 500 to 1500 on the first call, and a second call adds nothing. Level 5's
		// finish sets bolum2, so the menu shows chapter 2's lock at alpha 0.
		PlayerPrefs.SetInt("para",500);
		SceneManager.LoadScene("level5");
		oyunKontrol kontrol=bul<oyunKontrol>("oyunKontrol");
		kontrol.bolumTamamladiKontrolEt();
		Assert.Equal(1,PlayerPrefs.GetInt("levelKilit6"));
		Assert.Equal(1,PlayerPrefs.GetInt("bolum2"));
		Assert.Equal(1500,PlayerPrefs.GetInt("para"));
		kontrol.bolumTamamladiKontrolEt();
		Assert.Equal(1500,PlayerPrefs.GetInt("para"));

		SceneManager.LoadScene("anaMenu");
		Assert.Equal("<color=green>$1500</color>",bul<TMPro.TextMeshProUGUI>("Canvas/Panel/para").text);
		Assert.Equal(0,bul<UnityEngine.UI.Image>("arabaliKilit").color.a);
	}
}
