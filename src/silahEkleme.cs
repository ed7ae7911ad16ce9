using UnityEngine;

/// <summary>
/// Gives the player weapons and ammo by name, for the waypoints of levels 3 to 6.
/// </summary>
public class silahEkleme : MonoBehaviour {
	public vp_FPPlayerEventHandler FpPlayerEventScript;

	public void silahEkle(string silahAdi){
		FpPlayerEventScript.GiveWeapon(silahAdi);
	}
	public void mermiEkle(string mermiAdi,int mermiSayisi){
		FpPlayerEventScript.GiveAmmo(mermiAdi,mermiSayisi);
	}
}
