using UnityEngine;

/// <summary>
/// Sits on the object named "oyunKontrol" beside the level's levelNGorevleri. Starts the missions,
/// counts kills and saves the level's end.
/// </summary>
public class oyunKontrol : MonoBehaviour {
	public int levelNumarasi;
	public int odulPara=1000;
	[HideInInspector]public int hedefDusmanSayisi;
	[HideInInspector]public int oldurulenAdamSayisi;
	private bool bolumTamamlandiMi;
	private int bolumLevelSayisi=5;

	void Start () {
		GetComponent<IGorev>().GorevGetir();
	}
	/// <summary>
	/// The engine side sends this to the "oyunKontrol" object when an enemy dies.
	/// </summary>
	public void oldurulenAdamSayisiArttir(){
		oldurulenAdamSayisi++;
		GetComponent<IGorev>().GorevKontrolEt();
	}
	/// <summary>
	/// Opens the next level, and its chapter where it starts one, and adds the reward. Only the
	/// first call saves; later calls change nothing.
	/// </summary>
	public void bolumTamamladiKontrolEt(){
		if(bolumTamamlandiMi){
			return;
		}
		bolumTamamlandiMi=true;
		PlayerPrefs.SetInt("levelKilit"+(levelNumarasi+1).ToString(),1);
		if(levelNumarasi%bolumLevelSayisi==0){
			PlayerPrefs.SetInt("bolum"+(levelNumarasi/bolumLevelSayisi+1).ToString(),1);
		}
		PlayerPrefs.SetInt("para",PlayerPrefs.GetInt("para")+odulPara);
		print("bolum tamamlandi : level"+levelNumarasi);
	}
}
