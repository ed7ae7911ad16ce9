/*
 * A trigger waypoint for level 4. When an object tagged "Player" enters it, the index
 * kacinciHedefeGidildi selects one of four reward handlers, and the silahEkleme component on
 * oyunKontrol grants the weapons and ammo. Each handler runs at most once per waypoint because it
 * checks and then sets gorevTamamlandiMi. Every handler hides the waypoint's particle object.
 * Handlers one, two and four also hide the navigation arrow, while handler three re-aims the arrow
 * at gidilecekHedef. Handler one also spawns the first zombies and reports objective one to
 * level4Gorevleri.
 */
using UnityEngine;
using UnityEngine.UI;

public class hedefCarpismalariLevel4 : MonoBehaviour
{
    public GameObject navigasyonOk;
    public GameObject gidilecekHedef;
    public GameObject oyunKontrol, mevcutParcacik;
    /// <summary>
    /// Once any handler sets this to true, later player entries do nothing, so a waypoint pays out
    /// only once.
    /// </summary>
    public bool gorevTamamlandiMi = false;
    /// <summary>
    /// Values 0 to 3 select the four handlers in order. Any other value makes the trigger do
    /// nothing.
    /// </summary>
    public int kacinciHedefeGidildi;

    //oyun control
    public GameObject[] ilkZombiler;
    //oyun control

    private void OnTriggerEnter(Collider col)
    {
        // Only the player triggers the waypoint. Zombies or other colliders passing through it are
        // ignored.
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
            // The first zombie group is switched on only when the player reaches this waypoint.
            // Every array slot must be assigned, or the loop throws partway through.
            for (int i = 0; i < ilkZombiler.Length; i++)
            {
                ilkZombiler[i].SetActive(true);
            }
            // The level4Gorevleri component is found through a scene object named exactly
            // "oyunKontrol", not through the oyunKontrol field. If no object has that name, the
            // call fails after the rewards above have already been given.
            GameObject.Find("oyunKontrol").GetComponent<level4Gorevleri>().birinciGorevTamamla();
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
            // The next target is activated and the arrow is pointed at it, and the arrow is left
            // visible so it leads the player onward.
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
