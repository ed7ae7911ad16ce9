/*
 * A trigger waypoint for level 6. A "Player"-tagged entry runs one of four once-only handlers
 * chosen by kacinciHedefeGidildi, and each handler hides its particle marker. Handler one gives 50
 * shotgun shells and marks objective one through the level6gorevleri reference. Handlers two to
 * four give machine-gun ammo, give sniper ammo and re-aim the arrow, or only hide the markers.
 */
using UnityEngine;
using UnityEngine.UI;

public class hedefCarpismalariLevel6 : MonoBehaviour
{
    public GameObject navigasyonOk;
    public GameObject gidilecekHedef;
    public GameObject oyunKontrol, mevcutParcacik;
    public bool gorevTamamlandiMi = false;
    public int kacinciHedefeGidildi;
    /// <summary>
    /// Assigned in the inspector. It is used only by handler one, so it must be set on any waypoint
    /// whose index is 0.
    /// </summary>
    public level6Gorevleri level6gorevleri;
    //oyun control
    public GameObject[] ilkZombiler;
    //oyun control

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Index 0 to 3 picks the handler, and any other value does nothing.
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
                default:
                    break;
            }
        }
    }




    private void birinciHedefGoreviTamamla()
    {
        if (!gorevTamamlandiMi)
        {
            mevcutParcacik.SetActive(false);
            navigasyonOk.SetActive(false);
            oyunKontrol.GetComponent<silahEkleme>().mermiEkle("ShotgunShell", 50);
            // The objective is reported before the flag is set. An exception here would leave the
            // flag false, so a later entry would run this handler again.
            level6gorevleri.birinciGorevTamamlandi();
            gorevTamamlandiMi = true;
        }
    }
    private void ikinciHedefGoreviTamamla()
    {
        if (!gorevTamamlandiMi)
        {
            oyunKontrol.GetComponent<silahEkleme>().mermiEkle("machinegunbullet", 400);
            mevcutParcacik.SetActive(false);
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
            navigasyonOk.GetComponent<navigasyonOkScript>().navigasyonOkPozisyonVer(gidilecekHedef.transform);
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
