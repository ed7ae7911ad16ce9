/*
 * Runs the main menu. On start it shows the saved money, refreshes the level, map and weapon lock
 * icons, and restores the saved quality level. After that it answers UI buttons that switch panels
 * through Animator bools, open levels, buy weapons, change quality, share, and open links.
 * Progress is kept in PlayerPrefs integer keys, where a missing key reads as 0 and so counts as
 * locked or unowned. Levels are numbered globally as the button index plus tiklananMapNumarasi
 * times bolumLevelSayisi, so the selected map must be set before locks are refreshed or a level is
 * opened.
 */
using UnityEngine;
using System.Collections;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class anaMenuKkontrol : MonoBehaviour {

	/// <summary>
	/// Its bools decide which menu panel is shown; menuleriKaldir clears all of them before one is
	/// set.
	/// </summary>
	public Animator menuAnimator;
	public GameObject loading;
	/// <summary>
	/// Zero-based index of the map whose levels are listed; it starts at 0 and only
	/// levelButtonGetir changes it.
	/// </summary>
	private int tiklananMapNumarasi;
	public Toggle geciciToggle;
	public TextMeshProUGUI toplamParaPro;
	/// <summary>
	/// silahSatinAl tells weapons apart only by these prices, so its argument must equal one of
	/// them to buy anything.
	/// </summary>
	private int m4Ucret=7500;
	private int shotgunUcret=5000;
	private int sniperUcret=10500;
	private int elBombasiUcret=3500;
	/// <summary>
	/// Levels per map; with map index 1, button 3 is global level 3+1*5=8.
	/// </summary>
	private int bolumLevelSayisi=5;
	public Texture2D sosyalResim;
public	int toplamLevel=7;

	void Start () {

		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		toplamParaPro.text="<color=green>$"+PlayerPrefs.GetInt("para")+"</color>";
		levelKilitKontrolEt();
		bolumKilitKontrolEt();
		silahKilitKontrolEt();
		baslangicKaliteAyarla();

	}
	public void menuleriKaldir(){
		menuAnimator.SetBool("levelIconGelsinMi",false);
		menuAnimator.SetBool("levelButtonGelsinMi",false);
		menuAnimator.SetBool("marketGelsinMi",false);
		menuAnimator.SetBool("ayarlarGelsinMi",false);
		menuAnimator.SetBool("creditGelsinMi",false);
	}
	public void levelIconGetir(){
		// If the map icons are showing, this opens map 0's level list.
		if(menuAnimator.GetBool("levelIconGelsinMi")){
			levelButtonGetir(0);
		}
		else if(menuAnimator.GetBool("levelButtonGelsinMi"))
		{
		// If the level list is showing, this counts down from the map's last level and opens the
		// highest unlocked one. For example, with levels 1 to 3 unlocked, i=5 and i=4 fail and i=3
		// loads level3.
		for (int i = bolumLevelSayisi; i > 0; i--) {
				
				int deger=i;
				deger+= tiklananMapNumarasi*bolumLevelSayisi;
				if(PlayerPrefs.GetInt("levelKilit"+deger.ToString())==1){
					levelAc(i);
					break;
				}
}


		}
		else {
		// Otherwise it shows the map icons panel.
		menuleriKaldir();
		menuAnimator.SetBool("levelIconGelsinMi",true);

	}
	}
	public void levelButtonGetir(int bolumNumarasi ){

		// Map 1 is always marked unlocked, so an argument of 0 always passes the check below.
		PlayerPrefs.SetInt("bolum1",1);
		// The argument is zero-based but the bolum keys are one-based; for example, 1 checks
		// "bolum2" and returns early while that map is locked.
		bolumNumarasi++;
		if(PlayerPrefs.GetInt("bolum"+bolumNumarasi.ToString())==0){
			return;
		}
		// This must be set before levelKilitKontrolEt, which uses it to build the keys for the
		// five buttons.
		tiklananMapNumarasi=bolumNumarasi-1;
levelKilitKontrolEt();
		menuleriKaldir();
		menuAnimator.SetBool("levelButtonGelsinMi",true);

	}
	public void marketGetir(){
		menuleriKaldir();
		menuAnimator.SetBool("marketGelsinMi",true);
	}

	public void ayarlarGetir(){
		menuleriKaldir();
		menuAnimator.SetBool("ayarlarGelsinMi",true);
	}
	public void creditGetir(){
		menuleriKaldir();
		menuAnimator.SetBool("creditGelsinMi",true);
	}

	public void exitGame(){
		Application.Quit();
	}

void levelKilitKontrolEt(){
	PlayerPrefs.SetInt("levelKilit1",1);
	for (int i = 1; i < bolumLevelSayisi+1; i++) {


int deger=i;
deger+= tiklananMapNumarasi*bolumLevelSayisi;
if(PlayerPrefs.GetInt("levelKilit"+deger.ToString())==1){
	// Buttons are found by their scene path, named 1 to 5. An unlocked level hides its lock with
	// zero alpha and shows the button index, not the global number; a locked level shows the lock
	// and empty text.
	GameObject.Find("Canvas/Panel/PanelLevelButton/slider/"+i.ToString()+"/kilit").GetComponent<Image>().color=new Color(255,255,255,0);
	GameObject.Find("Canvas/Panel/PanelLevelButton/slider/"+i.ToString()+"/TextPro").GetComponent<TextMeshProUGUI>().text=i.ToString();


}
else {
	GameObject.Find("Canvas/Panel/PanelLevelButton/slider/"+i.ToString()+"/kilit").GetComponent<Image>().color=new Color(255,255,255,255);
	GameObject.Find("Canvas/Panel/PanelLevelButton/slider/"+i.ToString()+"/TextPro").GetComponent<TextMeshProUGUI>().text=string.Empty;

}
	}

}
void bolumKilitKontrolEt(){
	// Only the second map's lock icon is refreshed here.
	if(PlayerPrefs.GetInt("bolum2")==1){
	
		GameObject.Find("Canvas/Panel/PanelLevelIcon/slider/arabali/arabaliKilit").GetComponent<Image>().color=new Color(255,255,255,0);

	} else {

		GameObject.Find("Canvas/Panel/PanelLevelIcon/slider/arabali/arabaliKilit").GetComponent<Image>().color=new Color(255,255,255,255);
	}
}
public void levelAc(GameObject obj){
		// The button's name must be its index within the map written as a plain integer, or
		// int.Parse throws.
		int levelSayisi=int.Parse(obj.name);
		levelSayisi+=tiklananMapNumarasi*bolumLevelSayisi;
		print("yuklenenLevel...;"+levelSayisi);
		// Locked levels are ignored silently.
		if(PlayerPrefs.GetInt("levelKilit"+levelSayisi.ToString())==1){
		menuleriKaldir();
		loading.SetActive(true);
		StartCoroutine (bekletLevelAc("level"+levelSayisi));
	}
}
/// <summary>
/// Takes the index directly; levelIconGetir calls this overload.
/// </summary>
void levelAc(int levelSayisi){
levelSayisi+=tiklananMapNumarasi*bolumLevelSayisi;
if(PlayerPrefs.GetInt("levelKilit"+levelSayisi.ToString())==1){
		menuleriKaldir();
		loading.SetActive(true);
		StartCoroutine (bekletLevelAc("level"+levelSayisi));
	}
}
IEnumerator bekletLevelAc(string level){

		// The 0.4 s wait lets the loading object and the closing panels show before the scene load
		// starts.
		yield return new WaitForSeconds (0.4f);
		Application.LoadLevel (level);

}
public void kaliteAyarla(int kaliteLeveli){
// Quality is applied only while geciciToggle, set by kaliteToggleGetir, is on.
if(geciciToggle.isOn){
QualitySettings.SetQualityLevel(kaliteLeveli);

}
	// The value is saved one above the quality index, so 0, the PlayerPrefs default, means no
	// choice was made; for example, index 2 is saved as 3.
	PlayerPrefs.SetInt("kalite",kaliteLeveli+1);

}
public void kaliteToggleGetir(Toggle toggle){
	geciciToggle=toggle;
}
void baslangicKaliteAyarla(){

	int deger=PlayerPrefs.GetInt("kalite");

	// Values 1 to 6 apply indices 0 to 5 and turn on the toggle found by that name. Other nonzero
	// values set the quality but no toggle.
	if(deger==0) {
		return;
	}
	QualitySettings.SetQualityLevel(deger-1);
	if(deger==1){
		GameObject.Find("Fastest/Toggle").GetComponent<Toggle>().isOn=true;

	}
	else if(deger==2){
		GameObject.Find("Fast/Toggle").GetComponent<Toggle>().isOn=true;

	}
	else if(deger==3){
		GameObject.Find("Simple/Toggle").GetComponent<Toggle>().isOn=true;

	}
	else if(deger==4){
		GameObject.Find("Good/Toggle").GetComponent<Toggle>().isOn=true;

	}
	else if(deger==5){
		GameObject.Find("Beautiful/Toggle").GetComponent<Toggle>().isOn=true;

	}
	else if(deger==6){
GameObject.Find("Fantastic/Toggle").GetComponent<Toggle>().isOn=true;
	}

}
// silah islemlerinin yapıldığı kod..marketsilah
#region para Ekle ve eklentileri

	public void silahSatinAl(int silahUcreti ){

// Nothing happens when money is short or the price matches no weapon.
int para=PlayerPrefs.GetInt("para");
		if(para>=silahUcreti){
if(silahUcreti==m4Ucret){

// An owned weapon is not charged again. A purchase hides the lock, saves ownership and the new
// balance (8000 minus 7500 leaves 500), then refreshes the money text.
if(PlayerPrefs.GetInt("keles")==0){
	GameObject.Find("kilitm4").GetComponent<Image>().color=new Color(255,255,255,0);
	PlayerPrefs.SetInt("keles",1);


para-=silahUcreti;
PlayerPrefs.SetInt("para",para);
					toplamParaPro.text="<color=green>$"+PlayerPrefs.GetInt("para")+"</color>";
}

}
 else if(silahUcreti==shotgunUcret){
	if(PlayerPrefs.GetInt("pompali")==0){
		GameObject.Find("kilitshotgun").GetComponent<Image>().color=new Color(255,255,255,0);
		PlayerPrefs.SetInt("pompali",1);

		para-=silahUcreti;
		PlayerPrefs.SetInt("para",para);
		toplamParaPro.text="<color=green>$"+PlayerPrefs.GetInt("para")+"</color>";



	}


}
				else if(silahUcreti==sniperUcret){
					if(PlayerPrefs.GetInt("sniper")==0){
						GameObject.Find("kilitsniper").GetComponent<Image>().color=new Color(255,255,255,0);
						PlayerPrefs.SetInt("sniper",1);

						para-=silahUcreti;
						PlayerPrefs.SetInt("para",para);
						toplamParaPro.text="<color=green>$"+PlayerPrefs.GetInt("para")+"</color>";
					

					}


				}
				else if(silahUcreti==elBombasiUcret){
					if(PlayerPrefs.GetInt("bomba")==0){
						GameObject.Find("Canvas/Panel/PanelMArket/slider/grenade/kilitbomba").GetComponent<Image>().color=new Color(255,255,255,0);
						PlayerPrefs.SetInt("bomba",1);

						para-=silahUcreti;
						PlayerPrefs.SetInt("para",para);
						toplamParaPro.text="<color=green>$"+PlayerPrefs.GetInt("para")+"</color>";


					}
					
					
				}

		}

	}

void silahKilitKontrolEt (){
// Only hides the locks of owned weapons; it never re-shows a lock.
if(PlayerPrefs.GetInt("keles")==1){
	GameObject.Find("kilitm4").GetComponent<Image>().color=new Color(255,255,255,0);

}
if(PlayerPrefs.GetInt("pompali")==1){
	GameObject.Find("kilitshotgun").GetComponent<Image>().color=new Color(255,255,255,0);
	
}
if(PlayerPrefs.GetInt("sniper")==1){
	GameObject.Find("kilitsniper").GetComponent<Image>().color=new Color(255,255,255,0);
}
if(PlayerPrefs.GetInt("bomba")==1){
	GameObject.Find("kilitbomba").GetComponent<Image>().color=new Color(255,255,255,0);
}
}

#endregion

public void paylas(){
		
		// Shares the fixed sosyalResim texture with a store link.
		AndroidSocialGate.StartShareIntent (
			title: "Mission Zombie",
			text: "https://play.google.com/store/apps/details?id=com.zenveren.missionzombie",
			screenshot: sosyalResim, 
			albumName: "");
}
public void ekranGoruntusuPaylas(){
		StartCoroutine(PostScreenshot());
	}

IEnumerator PostScreenshot()
	{
		// Waiting for the end of the frame means ReadPixels copies a fully rendered screen.
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		// A new full-screen RGB24 texture is made on each call; Apply uploads the read pixels
		// before sharing.
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();

		AndroidSocialGate.StartShareIntent(
			title: "Gun War Game Terrorist",
			text: "https://play.google.com/store/apps/details?id=com.zenveren.missionzombie" ,
			screenshot: tex,
			albumName: "");

		// Destroys the texture made above once the share call returns.
		GameObject.Destroy(tex);
	}
public void rate(){
	

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.zenveren.missionzombie");
	}
public void siteAc(string adres){
Application.OpenURL(adres);
}
}
