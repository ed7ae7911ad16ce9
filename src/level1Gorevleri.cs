/*
 * Drives level 1's three missions. Awake passes the target enemy count to the oyunKontrol on the
 * same object. GorevGetir sets the mission icons and types the mission texts 3 s apart.
 * GorevKontrolEt, sent after kills or box breaks, ticks each mission once: mission 1 at 3 kills,
 * mission 2 at four or more boxes (which also sends insan running), and mission 3 at 9 kills. Once
 * all three are done, it asks oyunKontrol to check level completion.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using TMPro.Examples;

 public class level1Gorevleri : levelGorev,IGorev {
	public Transform[] insaninGidecegiHedef;//kendini yok edinceye kadar kosmus sayilir.O yuzden kolaylik acisindan eklentiyi atiyorum
	public GameObject insan;
	public oyunKontrol oyunKontrolScript;
	public int kirilanKutuSayisi;
	public int hedefDusmanSayisi=3;
	private bool birinciGorevTamamlandiMi,ikinciGorevTamamlandiMi,ucuncuGorevTamamlandiMi;
	public string gorev1Yazi,gorev2YAzi,gorev3Yazi;
	private int gorevSayisi=3;
	public Image gorev1Icon,gorev2Icon,gorev3Icon,gorevCarpi,gorevOk;
		// Use this for initialization
	void Awake() {
		// Needs oyunKontrol on this GameObject; running in Awake sets the count before any Start
		// runs.
		oyunKontrolScript=GetComponent<oyunKontrol>();
		oyunKontrolScript.hedefDusmanSayisi=hedefDusmanSayisi;
	}
public override void GorevGetir(){
		base.GorevGetir();
	StartCoroutine(bekletGorevYazdir());

	GameObject.Find("PanelGorevler").GetComponent<TeleType>().gorev1IconDegis(gorev1Icon);
	GameObject.Find("PanelGorevler").GetComponent<TeleType>().gorev2IconDegis(gorev2Icon);
	GameObject.Find("PanelGorevler").GetComponent<TeleType>().gorev3IconDegis(gorev3Icon);

}
IEnumerator bekletGorevYazdir(){
	
GameObject.Find("PanelGorevler").GetComponent<TeleType>().Gorev1Yazdir(gorev1Yazi);
	yield return new WaitForSeconds(3f);
GameObject.Find("PanelGorevler").GetComponent<TeleType>().Gorev2Yazdir(gorev2YAzi);
	yield return new WaitForSeconds(3f);
GameObject.Find("PanelGorevler").GetComponent<TeleType>().Gorev3Yazdir(gorev3Yazi);
}

	public virtual void GorevKontrolEt(){
		//1.gorev 3 adam Öldürülmesi
if(oyunKontrolScript.oldurulenAdamSayisi==3 && !birinciGorevTamamlandiMi){
	GameObject.Find("PanelGorevler").GetComponent<TeleType>().gorev1OkDegistir(gorevOk);
	GameObject.Find("PanelGorevler").GetComponent<TeleType>().Gorev1Yazdir("mission accomplished");
	birinciGorevTamamlandiMi=true;
}
if(kirilanKutuSayisi>=4 && !ikinciGorevTamamlandiMi){
	// Needs a NavMeshAgent and an Animator on insan and at least one target;
	// level1InsanHedefNoktasiCarpisma stops the run on arrival.
	insan.GetComponent<NavMeshAgent>().SetDestination(insaninGidecegiHedef[0].position);	
	insan.GetComponent<Animator>().SetBool("kosuyorMu",true);
	GameObject.Find("PanelGorevler").GetComponent<TeleType>().gorev2OkDegistir(gorevOk);
	GameObject.Find("PanelGorevler").GetComponent<TeleType>().Gorev2Yazdir("mission accomplished");
ikinciGorevTamamlandiMi=true;
	// The box count restarts after mission two is ticked.
	kirilanKutuSayisi=0;
}

if(oyunKontrolScript.oldurulenAdamSayisi==9 && !ucuncuGorevTamamlandiMi){
	GameObject.Find("PanelGorevler").GetComponent<TeleType>().gorev3OkDegistir(gorevOk);
	GameObject.Find("PanelGorevler").GetComponent<TeleType>().Gorev3Yazdir("mission accomplished");
	ucuncuGorevTamamlandiMi=true;
}
				// Because the flags stay true, every later check calls bolumTamamladiKontrolEt
				// again.
				if(birinciGorevTamamlandiMi && ikinciGorevTamamlandiMi && ucuncuGorevTamamlandiMi){
					oyunKontrolScript.bolumTamamladiKontrolEt();
				}
	}
public void kirilanKutuSayisiArttir(){
	kirilanKutuSayisi++;
	}
}
