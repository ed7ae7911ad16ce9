/*
 * Sets a random animation number from 0 to 5 on the Animator, or its death bool once olduMu is
 * true.
 */
using UnityEngine;

public class bekletAnimator : MonoBehaviour {
	[HideInInspector]public bool olduMu;
	// Use this for initialization
	void Start () {
		
	}
	
	public void rastgeleAnimasyonGetir(){

		if(!olduMu){
		int sayi=Random.Range(0,6);
		GetComponent<Animator>().SetInteger("animasyonSayisi",sayi);
	}
	else {
			GetComponent<Animator>().SetBool("olduMu",true);
	}
}
}
