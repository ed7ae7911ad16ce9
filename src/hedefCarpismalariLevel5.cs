/*
 * A trigger waypoint for level 5 with the same flow as level 4. A "Player"-tagged entry picks one
 * of four handlers by kacinciHedefeGidildi, and each handler fires once, guarded by
 * gorevTamamlandiMi. Handler one gives the assault rifle and 400 machine-gun rounds. Handler two
 * gives 400 more rounds. Handler three gives 12 sniper rounds and turns the arrow toward
 * gidilecekHedef. Handler four only hides the markers. No handler here reports to an objective
 * controller.
 */
using UnityEngine;
using UnityEngine.UI;

public class hedefCarpismalariLevel5 : MonoBehaviour
{
    public GameObject navigasyonOk;
    public GameObject gidilecekHedef;
    public GameObject oyunKontrol, mevcutParcacik;
    public bool gorevTamamlandiMi = false;
    /// <summary>
    /// Selects the handler: 0 to 3 map to the four methods, and any other value makes the trigger a
    /// no-op.
    /// </summary>
    public int kacinciHedefeGidildi;

    //oyun control
    public GameObject[] ilkZombiler;
    //oyun control

    private void OnTriggerEnter(Collider col)
    {
        // Colliders that are not tagged "Player" are ignored.
        if (col.gameObject.tag == "Player")
        {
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
            oyunKontrol.GetComponent<silahEkleme>().silahEkle("AssaultRifle01");
            oyunKontrol.GetComponent<silahEkleme>().mermiEkle("machinegunbullet", 400);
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
            // Activating the target before aiming the arrow keeps the arrow pointed at a visible
            // object. The arrow is not hidden in this handler.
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
