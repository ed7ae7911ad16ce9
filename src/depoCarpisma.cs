/*
 * Hides the listed zombies one second after start. Die shows them again and marks
 * level2Gorevleri's first mission done.
 */
using UnityEngine;
using System.Collections;

public class depoCarpisma : MonoBehaviour {
	public GameObject[] zombiler;
	public GameObject oyunKontrol;
	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds(1f);
		for (int i = 0; i < zombiler.Length; i++) {
zombiler[i].SetActive(false);

		}
	}
	public void Die () {
		print("depo patladi");
		for (int i = 0; i < zombiler.Length; i++) {
			zombiler[i].SetActive(true);
			
		}
			// The flag must be set before GorevKontrolEt, which reads it to tick mission one.
			oyunKontrol.GetComponent<level2Gorevleri>().birinciGorevTamamlandiMi=true;
		oyunKontrol.GetComponent<level2Gorevleri>().GorevKontrolEt();

	}
}
