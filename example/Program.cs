// The start: plays the engine's part for the main menu and level 1, as a player would go through
// them, and prints what the player would see.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Registers the scene builders, shows the menu, opens level 1 from it, then alternates game events
// with runs of frames and returns to the menu. izle and menuGoster read the scene through
// GameObject.Find, so each must run while its own scene is loaded. satirlar is read once, after
// level 1 loads. yazilanlar keeps the last text printed for each mission line, so izle prints a
// line only once.
Sahneler.kaydet();
SceneManager.LoadScene("anaMenu");
menuGoster();

anaMenuKkontrol menu=GameObject.Find("anaMenu").GetComponent<anaMenuKkontrol>();
Console.WriteLine("> chapters, chapter 1, level 1");
menu.levelIconGetir();
menu.levelButtonGetir(0);
menu.levelAc(GameObject.Find("PanelLevelButton/slider/1"));
Console.WriteLine("loading shown: "+GameObject.Find("Canvas/loading").activeSelf);
Engine.Run(0.5);

string[] yazilanlar=new string[3];
TextMeshProUGUI[] satirlar=GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorevTextPro;
// Eight seconds is 400 frames of 0.02 s, enough for all three mission lines to finish typing: the
// tests see the third one complete at about 7.6 s.
izle(8);
GameObject kontrol=GameObject.Find("oyunKontrol");
for(int i=1;i<=9;i++){
	Console.WriteLine("> zombie "+i+" dies");
	kontrol.SendMessage("oldurulenAdamSayisiArttir");
	izle(2);
	if(i==3){
		for(int k=1;k<=4;k++){
			Console.WriteLine("> crate "+k+" breaks");
			GameObject.Find("kutu"+k).SendMessage("Die");
		}
		izle(2);
		GameObject insan=GameObject.Find("insan");
		Console.WriteLine("the civilian runs: "+insan.GetComponent<Animator>().GetBool("kosuyorMu"));
		// There is no physics, so the arrival is delivered as an OnCollisionEnter message carrying
		// the civilian as the other object.
		GameObject.Find("insanHedef").SendMessage("OnCollisionEnter",new Collision(insan));
		Console.WriteLine("the civilian reached its target and stops: "+!insan.GetComponent<Animator>().GetBool("kosuyorMu"));
	}
}

Console.WriteLine("> back to the menu");
SceneManager.LoadScene("anaMenu");
menuGoster();

// Runs the frames and prints each mission line once it is typed in full.
void izle(double saniye){
	for(double t=0;t<saniye;t+=Engine.frameTime){
		Engine.Frame();
		for(int i=0;i<3;i++){
			TextMeshProUGUI satir=satirlar[i];
			// A line counts as typed when maxVisibleCharacters reaches textInfo.characterCount. A
			// new text on the same line, such as a completion message, is printed again.
			if(satir.text!=""&&satir.text!=yazilanlar[i]&&satir.maxVisibleCharacters>=satir.textInfo.characterCount){
				yazilanlar[i]=satir.text;
				Console.WriteLine("  mission "+(i+1)+": "+satir.text);
			}
		}
	}
}

void menuGoster(){
	Console.WriteLine("money: "+GameObject.Find("Canvas/Panel/para").GetComponent<TextMeshProUGUI>().text);
	string levels="levels:";
	for(int i=1;i<=5;i++){
		levels+=" "+i+(acikMi("PanelLevelButton/slider/"+i+"/kilit")?" open":" locked")+",";
	}
	Console.WriteLine(levels.TrimEnd(','));
	Console.WriteLine("chapter 2: "+(acikMi("arabaliKilit")?"open":"locked"));
	string silahlar="weapons:";
	foreach(string kilit in new[]{"kilitm4","kilitshotgun","kilitsniper","kilitbomba"}){
		// Substring(5) drops the "kilit" prefix, so "kilitm4" prints as "m4".
		silahlar+=" "+kilit.Substring(5)+(acikMi(kilit)?" owned":" locked");
	}
	Console.WriteLine(silahlar);
}

// A lock counts as open only when its image's alpha is exactly 0; any other alpha reads as locked.
bool acikMi(string kilit)=>GameObject.Find(kilit).GetComponent<Image>().color.a==0;
