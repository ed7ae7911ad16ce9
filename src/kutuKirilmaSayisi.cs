/*
 * When a box dies, oyunKontrol is told to count it and then recheck missions.
 */
using UnityEngine;

public class kutuKirilmaSayisi : MonoBehaviour {
public void Die () {

		GameObject.Find("oyunKontrol").SendMessage("kirilanKutuSayisiArttir");
		 GameObject.Find("oyunKontrol").SendMessage("GorevKontrolEt");
	}
}
