/*
 * Drives level 2's missions in the same way as level 1. Mission 1 is flagged from outside by
 * depoCarpisma.Die, while missions 2 and 3 tick at exactly 3 and 12 kills from oyunKontrol. Level
 * completion is checked once all three flags are true.
 */
using UnityEngine;
using System.Collections;
using TMPro.Examples;
using UnityEngine.UI;

public class level2Gorevleri : levelGorev,IGorev {

	public Transform[] insaninGidecegiHedef;//kendini yok edinceye kadar kosmus sayilir.O yuzden kolaylik acisindan eklentiyi atiyorum
	public GameObject insan;
	[HideInInspector]public oyunKontrol oyunKontrolScript;
	public int kirilanKutuSayisi;
	public int hedefDusmanSayisi=3;
	[HideInInspector]
	public bool birinciGorevTamamlandiMi;
	[HideInInspector]
	public bool ikinciGorevTamamlandiMi;
	[HideInInspector]
	public bool ucuncuGorevTamamlandiMi,dorduncuGorevTamamlandiMi,besinciGorevTamamlandiMi,altincigorevTamamlandiMi;
	public string gorev1Yazi,gorev2YAzi,gorev3Yazi;
	private int gorevSayisi=3;
	private bool depoPatladiMi;
	public Image gorev1Icon,gorev2Icon,gorev3Icon,gorevCarpi,gorevOk;
	// Use this for initialization
	void Awake() {
		oyunKontrolScript=GetComponent<oyunKontrol>();
// Needs oyunKontrol on this GameObject.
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
		//1.gorev Depo Patlatma
		 if(birinciGorevTamamlandiMi && !depoPatladiMi){
			depoPatladiMi=true;
	GameObject.Find("PanelGorevler").GetComponent<TeleType>().gorev1OkDegistir(gorevOk);
		GameObject.Find("PanelGorevler").GetComponent<TeleType>().Gorev1Yazdir("mission accomplished");
			birinciGorevTamamlandiMi=true;
		}

		//2.gorev 3 adam Öldürülmesi
		if(oyunKontrolScript.oldurulenAdamSayisi==3 && !ikinciGorevTamamlandiMi){
			GameObject.Find("PanelGorevler").GetComponent<TeleType>().gorev2OkDegistir(gorevOk);
			GameObject.Find("PanelGorevler").GetComponent<TeleType>().Gorev2Yazdir("mission accomplished");
			ikinciGorevTamamlandiMi=true;
			kirilanKutuSayisi=0;
		}
	
		// Ticks only on a check made while the kill count is exactly 12.
		if(oyunKontrolScript.oldurulenAdamSayisi==12 && !ucuncuGorevTamamlandiMi){
			GameObject.Find("PanelGorevler").GetComponent<TeleType>().gorev3OkDegistir(gorevOk);
			GameObject.Find("PanelGorevler").GetComponent<TeleType>().Gorev3Yazdir("mission accomplished");
			ucuncuGorevTamamlandiMi=true;
		}
		if(birinciGorevTamamlandiMi && ikinciGorevTamamlandiMi && ucuncuGorevTamamlandiMi){
			oyunKontrolScript.bolumTamamladiKontrolEt();
		}
	}
	public void kirilanKutuSayisiArttir(){
		kirilanKutuSayisi++;
	}
}
