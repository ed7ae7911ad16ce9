using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with an empty engine and no saved PlayerPrefs, with the example's scenes.
/// </summary>
public abstract class SahneTesti {
	protected SahneTesti(){
		Engine.Reset();
		Sahneler.kaydet();
	}

	protected static T bul<T>(string ad) => GameObject.Find(ad).GetComponent<T>();

	protected static TextMeshProUGUI satir(int i) => bul<TextMeshProUGUI>("PanelGorevler/gorev"+i);

	/// <summary>
	/// The mission's icon on the panel shows the tick.
	/// </summary>
	protected static bool tamam(int i) => bul<Image>("gorev"+i+"/tamamlandiIcon").sprite.name=="ok";

	protected static void oldur(int sayi){
		for(int i=0;i<sayi;i++){
			GameObject.Find("oyunKontrol").SendMessage("oldurulenAdamSayisiArttir");
		}
	}

	protected static void gir(string hedef,string kim="Player") =>
		GameObject.Find(hedef).SendMessage("OnTriggerEnter",GameObject.Find(kim).GetComponent<Collider>());

	protected static void carp(string nesne,string kim) =>
		GameObject.Find(nesne).SendMessage("OnCollisionEnter",new Collision(GameObject.Find(kim)));
}
