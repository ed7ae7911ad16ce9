/*
 * Reacts when a collider tagged Player enters this object's trigger, running one of four handlers
 * chosen by kacinciHedefeGidildi. Handlers 0 and 2 reveal the next target, point the navigation
 * arrow at it and add sniper ammo. Handlers 1 and 3 hide the arrow.
 */
using UnityEngine;

public class hedefCarpismalariLevel3 : MonoBehaviour
{
  public GameObject navigasyonOk;
  public GameObject gidilecekHedef;
  public GameObject oyunKontrol;
  public GameObject mevcutParcacik;
  /// <summary>
  /// Set by whichever handler runs first, and nothing here resets it, so later entries do nothing.
  /// </summary>
  public bool gorevTamamlandiMi;

  public int kacinciHedefeGidildi;

  void OnTriggerEnter(Collider col)
  {

    if (col.gameObject.tag == "Player")
    {
      // Only values 0 to 3 have a case; any other value ignores the player.
      switch (kacinciHedefeGidildi)
      {
        case 0:
          birinciHedefGoreviTamamla();
          break;
        case 1:
          ikinciHedefGoreviTamamla();
          break;
        case 2:
          ucuncuHedefGorevTamamla();
          break;
        case 3:
          dorduncuHedefGorevTamamla();
          break;
      }
    }
  }
  void birinciHedefGoreviTamamla()
  {

    if (!gorevTamamlandiMi)
    {
      gidilecekHedef.SetActive(true);
      mevcutParcacik.SetActive(false);
      navigasyonOk.GetComponent<navigasyonOkScript>()
      .navigasyonOkPozisyonVer(gidilecekHedef.transform);
      oyunKontrol.GetComponent<silahEkleme>().mermiEkle("sniperbullet", 3);
      gorevTamamlandiMi = true;
    }
  }
  void ikinciHedefGoreviTamamla()
  {
    if (!gorevTamamlandiMi)
    {
      mevcutParcacik.SetActive(false);
      // Unlike handlers 0 and 2, this hides the arrow instead of redirecting it, and grants no
      // ammo.
      navigasyonOk.SetActive(false);
      gorevTamamlandiMi = true;
    }
  }
  void ucuncuHedefGorevTamamla()
  {
    if (!gorevTamamlandiMi)
    {
      gidilecekHedef.SetActive(true);
      mevcutParcacik.SetActive(false);
      navigasyonOk.GetComponent<navigasyonOkScript>()
      .navigasyonOkPozisyonVer(gidilecekHedef.transform);
      // Same steps as handler 0, but grants 12 rounds instead of 3.
      oyunKontrol.GetComponent<silahEkleme>().mermiEkle("sniperbullet", 12);
      gorevTamamlandiMi = true;
    }
  }
  void dorduncuHedefGorevTamamla()
  {
    if (!gorevTamamlandiMi)
    {
      mevcutParcacik.SetActive(false);
      navigasyonOk.SetActive(false);
      gorevTamamlandiMi = true;
    }
  }
}
