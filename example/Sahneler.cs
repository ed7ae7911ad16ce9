// The scenes that the engine would load from the game's scene files, built in code: the main menu
// ("anaMenu") and the levels ("level1" to "level6"), with the inspector fields set. The example and
// the tests use them.
using TMPro;
using TMPro.Examples;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The shooter kit's damage handler's part: keeps the damage the scripts send.
/// </summary>
public class Can : MonoBehaviour {
	/// <summary>
	/// Damage adds up over calls and is never reset, so tests can read the total a character took.
	/// </summary>
	public float alinanHasar;
	void Damage(float hasar){
		alinanHasar+=hasar;
	}
}

/// <summary>
/// Holds the scene builders. kaydet must run before any LoadScene, because LoadScene looks up the
/// builder by the scene's name.
/// </summary>
public static class Sahneler {
	/// <summary>
	/// One Toggle is made for each name under PanelAyarlar, in this order.
	/// </summary>
	public static readonly string[] kaliteler={"Fastest","Fast","Simple","Good","Beautiful","Fantastic"};
	/// <summary>
	/// One row per level, holding the texts of missions 1 to 3. The number of rows decides how many
	/// "levelN" scenes kaydet registers: six here.
	/// </summary>
	static readonly string[][] gorevYazilari={
		new[]{"Kill 3 zombies","Break 4 crates","Kill 9 zombies"},
		new[]{"Blow up the depot","Kill 3 zombies","Kill 12 zombies"},
		new[]{"Kill 3 zombies","Kill 8 zombies","Kill 15 zombies"},
		new[]{"Find the rifle","Kill 20 zombies","Kill 45 zombies"},
		new[]{"Find the ammo","Kill 20 zombies","Kill 45 zombies"},
		new[]{"Find the shotgun shells","Kill 25 zombies","Kill 45 zombies"},
	};

	public static void kaydet(){
		SceneManager.sceneBuilders["anaMenu"]=anaMenu;
		for(int n=1;n<=gorevYazilari.Length;n++){
			// A C# for loop shares one variable across its passes. Without this copy, every lambda
			// would see n after the loop ends, 7, and every level scene would be built as level 7.
			int levelNumarasi=n;
			SceneManager.sceneBuilders["level"+n]=()=>level(levelNumarasi);
		}
	}

	/// <summary>
	/// Makes the objects of a path such as "Canvas/Panel/x" that are not there yet.
	/// </summary>
	static GameObject yol(string yol){
		GameObject ust=null;
		string simdiki="";
		foreach(string ad in yol.Split('/')){
			simdiki+=(simdiki==""?"":"/")+ad;
			// Each prefix is looked up in turn. For "Canvas/Panel/x" that is "Canvas", then
			// "Canvas/Panel", then the full path, and each missing object is created under the
			// previous one. Find also accepts an active object whose path only ends with the
			// prefix, and it skips inactive objects.
			ust=GameObject.Find(simdiki) ?? new GameObject(ad,ust?.transform);
		}
		return ust;
	}

	/// <summary>
	/// The object is created at the root. If aktif is false, GameObject.Find will not see it until
	/// it is activated.
	/// </summary>
	static GameObject yeni(string ad,string tag="Untagged",bool aktif=true){
		GameObject obj=new GameObject(ad){tag=tag};
		obj.SetActive(aktif);
		return obj;
	}

	static Image resim(string yolu,string sprite){
		Image image=yol(yolu).AddComponent<Image>();
		image.sprite=new Sprite(sprite);
		return image;
	}

	public static void anaMenu(){
		for(int i=1;i<=5;i++){
			// Each of the five level buttons gets a lock image named kilit and a text. The menu
			// script and Program read these by path.
			resim("Canvas/Panel/PanelLevelButton/slider/"+i+"/kilit","kilit");
			yol("Canvas/Panel/PanelLevelButton/slider/"+i+"/TextPro").AddComponent<TextMeshProUGUI>();
		}
		resim("Canvas/Panel/PanelLevelIcon/slider/arabali/arabaliKilit","kilit");
		resim("Canvas/Panel/PanelMArket/slider/m4/kilitm4","kilit");
		resim("Canvas/Panel/PanelMArket/slider/shotgun/kilitshotgun","kilit");
		resim("Canvas/Panel/PanelMArket/slider/sniper/kilitsniper","kilit");
		resim("Canvas/Panel/PanelMArket/slider/grenade/kilitbomba","kilit");
		foreach(string kalite in kaliteler){
			yol("Canvas/Panel/PanelAyarlar/"+kalite+"/Toggle").AddComponent<Toggle>();
		}
		anaMenuKkontrol menu=yeni("anaMenu").AddComponent<anaMenuKkontrol>();
		menu.menuAnimator=yol("Canvas/Panel").AddComponent<Animator>();
		menu.toplamParaPro=yol("Canvas/Panel/para").AddComponent<TextMeshProUGUI>();
		menu.loading=yol("Canvas/loading");
		// The loading panel starts hidden; Program prints whether opening a level showed it.
		menu.loading.SetActive(false);
		menu.sosyalResim=new Texture2D(512,512);
	}

	public static void level(int n){
		GameObject panel=yol("Canvas/PanelGorevler");
		TeleType teleType=panel.AddComponent<TeleType>();
		teleType.gorevTextPro=new TextMeshProUGUI[3];
		for(int i=0;i<3;i++){
			teleType.gorevTextPro[i]=yol("Canvas/PanelGorevler/gorev"+(i+1)).AddComponent<TextMeshProUGUI>();
			resim("Canvas/PanelGorevler/gorev"+(i+1)+"/tamamlandiIcon","bos");
		}

		GameObject oyuncu=yeni("Player","Player");
		oyuncu.AddComponent<Collider>();
		oyuncu.AddComponent<Can>();
		vp_FPPlayerEventHandler fpPlayer=oyuncu.AddComponent<vp_FPPlayerEventHandler>();
		// The player starts with 30 rounds in the current weapon.
		fpPlayer.CurrentWeaponAmmoCount.Set(30);

		GameObject insan=yeni("insan","insan");
		insan.AddComponent<NavMeshAgent>();
		insan.AddComponent<Animator>();
		insan.AddComponent<Can>();
		GameObject insanHedef=yeni("insanHedef");
		// The civilian's target sits at (40,0,25). The tests compare the civilian's agent
		// destination with this position.
		insanHedef.transform.position=new Vector3(40,0,25);
		insanHedef.AddComponent<level1InsanHedefNoktasiCarpisma>();

		zombi("zombi",true);
		GameObject bonus=yeni("bonusSesler");
		bonus.AddComponent<AudioSource>();
		bonusSesler sesler=bonus.AddComponent<bonusSesler>();
		sesler.headShootSes=new AudioClip("headShoot",1f);
		sesler.doubleKillSes=new AudioClip("doubleKill",1.5f);
		sesler.monsterKillSes=new AudioClip("monsterKill",2f);
		sesler.BonusAnimator=bonus.AddComponent<Animator>();

		trafoCarpisma trafo=yeni("trafo").AddComponent<trafoCarpisma>();
		trafo.tuzaklar=new GameObject[2];
		for(int i=0;i<2;i++){
			trafo.tuzaklar[i]=yol("tuzak"+(i+1));
			// Both traps start inactive, and their saw animations start disabled.
			trafo.tuzaklar[i].AddComponent<tuzakCarpisma>().aktifMi=false;
			trafo.tuzaklar[i].AddComponent<Rigidbody>();
			yol("tuzak"+(i+1)+"/testere").AddComponent<Animation>().enabled=false;
		}
		// The transformer's zombie starts inactive, so Find cannot see it at first.
		trafo.zombiler=new[]{zombi("trafoZombi",false)};

		GameObject ok=yeni("navigasyonOk");
		navigasyonOkScript okScript=ok.AddComponent<navigasyonOkScript>();
		okScript.donulecekPozisyon=insanHedef.transform;

		GameObject kontrol=yeni("oyunKontrol");
		kontrol.AddComponent<oyunKontrol>().levelNumarasi=n;
		kontrol.AddComponent<silahEkleme>().FpPlayerEventScript=fpPlayer;
		// The mission classes are handled through dynamic, so the fields below are matched by name
		// only when the code runs. Names such as gorev2YAzi must match each class exactly, and a
		// mismatch fails only at run time. Any n other than 1 to 5 gets the level 6 class.
		dynamic gorev=n switch {
			1=>kontrol.AddComponent<level1Gorevleri>(),
			2=>kontrol.AddComponent<level2Gorevleri>(),
			3=>kontrol.AddComponent<level3Gorevleri>(),
			4=>kontrol.AddComponent<level4Gorevleri>(),
			5=>kontrol.AddComponent<level5Gorevleri>(),
			_=>kontrol.AddComponent<level6Gorevleri>(),
		};
		// Row n-1 holds level n's texts. For example, n=2 gives "Blow up the depot", "Kill 3
		// zombies" and "Kill 12 zombies".
		gorev.gorev1Yazi=gorevYazilari[n-1][0];
		gorev.gorev2YAzi=gorevYazilari[n-1][1];
		gorev.gorev3Yazi=gorevYazilari[n-1][2];
		gorev.gorevOk=resim("gorevOk","ok");
		gorev.insan=insan;
		gorev.insaninGidecegiHedef=new[]{insanHedef.transform};

		// Only level 1 has the four breakable crates.
		if(n==1){
			for(int i=1;i<=4;i++){
				GameObject kutu=yeni("kutu"+i);
				kutu.AddComponent<kutuKirilmaSayisi>();
				kutu.AddComponent<gorevCarpisma>();
			}
		}
		if(n==2){
			depoCarpisma depo=yeni("depo").AddComponent<depoCarpisma>();
			depo.oyunKontrol=kontrol;
			depo.zombiler=new[]{zombi("depoZombi1",true),zombi("depoZombi2",true)};
		}
		if(n>=3){
			// Four waypoints; the first is on, each opens the next where its stage says so.
			dynamic[] hedefler=new dynamic[4];
			// The waypoints are built from last to first, so hedefler[i+1] already exists when
			// waypoint i links to it. Waypoint 3 links to itself, and only waypoint 0 starts
			// active. For example, waypoint 1's gidilecekHedef is the hedef2 object.
			for(int i=3;i>=0;i--){
				GameObject hedef=yeni("hedef"+i,"Untagged",i==0);
				hedefler[i]=n switch {
					3=>hedef.AddComponent<hedefCarpismalariLevel3>(),
					4=>hedef.AddComponent<hedefCarpismalariLevel4>(),
					5=>hedef.AddComponent<hedefCarpismalariLevel5>(),
					_=>hedef.AddComponent<hedefCarpismalariLevel6>(),
				};
				hedefler[i].kacinciHedefeGidildi=i;
				hedefler[i].navigasyonOk=ok;
				hedefler[i].oyunKontrol=kontrol;
				hedefler[i].mevcutParcacik=new GameObject("parcacik",hedef.transform);
				hedefler[i].gidilecekHedef=i<3?((Component)hedefler[i+1]).gameObject:hedef;
			}
			// In levels 3 to 6 the arrow first points at waypoint 0 instead of the civilian's
			// target.
			okScript.donulecekPozisyon=((Component)hedefler[0]).transform;
			if(n==3){
				gorev.FpPlayerEventScript=fpPlayer;
				gorev.navigasyonOk=ok;
				gorev.hedef2ZombiBeklemeNoktasi=((Component)hedefler[1]).gameObject;
				gorev.mermiHedefi2=((Component)hedefler[2]).gameObject;
			}
			if(n>=4){
				hedefler[0].ilkZombiler=new[]{zombi("ilkZombi",false)};
			}
			if(n==6){
				hedefler[0].level6gorevleri=gorev;
			}
		}
	}

	static GameObject zombi(string ad,bool aktif){
		// Every zombie is tagged "Blue". Its Can component collects the damage it takes.
		GameObject zombi=yeni(ad,"Blue",aktif);
		zombi.AddComponent<Collider>();
		zombi.AddComponent<NavMeshAgent>();
		zombi.AddComponent<vp_SimpleAITurret>();
		zombi.AddComponent<zombiHedefCarpisma>();
		zombi.AddComponent<Animator>();
		zombi.AddComponent<bekletAnimator>();
		zombi.AddComponent<Can>();
		return zombi;
	}
}
