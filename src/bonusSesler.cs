/*
 * Plays kill-bonus clips on one AudioSource without cutting off a clip already playing. If the
 * source is busy, a coroutine checks again every 0.5 s until it is free. Double and monster kills
 * also raise a bonus-picture bool on BonusAnimator and clear it 1 s later; headshots only play
 * sound.
 */
using UnityEngine;
using System.Collections;

public class bonusSesler : MonoBehaviour {

	public AudioClip headShootSes,doubleKillSes,monsterKillSes;
	public Animator BonusAnimator;
	AudioSource audio;
	// Use this for initialization
	void Start () {
		// Calls before Start fail, because the cached source is still null.
		audio=GetComponent<AudioSource>();
	}
	
	public void headShootCal(){
		if(!audio.isPlaying)
		{
			audio.clip=headShootSes;
			audio.Play();
		} else {
			StartCoroutine(bekletTekrarCalHeadShoot());
		}
	}
	public void doubleKillSesCal(){
		if(!audio.isPlaying)
		{
			audio.clip=doubleKillSes;
			audio.Play();
			BonusResimGoster("doubleKillOlduMu");
			StartCoroutine(bekletBonusSil("doubleKillOlduMu"));
		}
else {
			StartCoroutine(bekletTekrarCalDoubleKill());
		}
		}
	public void monsterKillSesCal(){
		if(!audio.isPlaying)
		{
			audio.clip=monsterKillSes;
			audio.Play();
			BonusResimGoster("monsterKillOlduMu");
			StartCoroutine(bekletBonusSil("monsterKillOlduMu"));
		}
		else {
			StartCoroutine(bekletTekrarCalMonsterKill());
		}
	}
	/// <summary>
	/// Each busy check starts a fresh copy of this coroutine, so several queued calls each poll on
	/// their own.
	/// </summary>
	IEnumerator bekletTekrarCalDoubleKill(){
		yield return new WaitForSeconds(0.5f);
		if(audio.isPlaying){
			StartCoroutine(bekletTekrarCalDoubleKill());
		} else {
			audio.clip=doubleKillSes;
			audio.Play();
			BonusResimGoster("doubleKillOlduMu");
			StartCoroutine(bekletBonusSil("doubleKillOlduMu"));
		}
	}
	IEnumerator bekletTekrarCalHeadShoot(){
		yield return new WaitForSeconds(0.5f);
		if(audio.isPlaying){
			StartCoroutine(bekletTekrarCalHeadShoot());
		} else {
			audio.clip=headShootSes;
			audio.Play();
		}
	}
	IEnumerator bekletTekrarCalMonsterKill(){
		yield return new WaitForSeconds(0.5f);
		if(audio.isPlaying){
			StartCoroutine(bekletTekrarCalMonsterKill());
		} else {
			audio.clip=monsterKillSes;
			audio.Play();
			BonusResimGoster("monsterKillOlduMu");
			StartCoroutine(bekletBonusSil("monsterKillOlduMu"));
		}
	}
	public void BonusResimGoster(string animatorYazi){
print("animasyon calisti");
		BonusAnimator.SetBool(animatorYazi,true);
}
IEnumerator bekletBonusSil(string animatorYazi){
	// Clears only the bool named by the caller, after 1 s.
	yield return new WaitForSeconds(1f);
	BonusAnimator.SetBool(animatorYazi,false);
}

}
