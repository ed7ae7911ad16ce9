/*
 * The objective controller for level 4, on the same GameObject as oyunKontrol. Awake caches that
 * component and gives it this level's enemy target. GorevGetir sets the objective icons and types
 * the three texts three seconds apart. Objective one has no kill threshold. It is ticked only by
 * birinciGorevTamamla, which the level 4 waypoint calls when the player reaches it. Objectives two
 * and three tick in GorevKontrolEt at exactly 20 and 45 kills, and level completion is requested
 * only after all three flags are true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class level4Gorevleri : levelGorev, IGorev
{
    #region variables
    public Transform[] insaninGidecegiHedef;
    public GameObject insan;

    [HideInInspector]
    public oyunKontrol oyunKontrolScript;
    
    [HideInInspector]
    public bool birinciGorevTamamlandiMi = false;
    [HideInInspector]
    public bool ikinciGorevTamamlandiMi = false;
    [HideInInspector]
    public bool ucuncuGorevTamamlandiMi = false;

    public string gorev1Yazi;
    public string gorev2YAzi;
    public string gorev3Yazi;

    public Image gorev1Icon;
    public Image gorev2Icon;
    public Image gorev3Icon;
    public Image gorevCarpi;
    public Image gorevOk;
    public GameObject mermiHedefi2;
    private int kalanMermiSayisi;
    public vp_FPPlayerEventHandler FpPlayerEventScript;
    int gorevSayisi = 3;
    /// <summary>
    /// Written into oyunKontrol during Awake.
    /// </summary>
    public int hedefDusmanSayisi = 3;
    #endregion

    #region unity functions
    void Awake()
    {
        oyunKontrolScript = GetComponent<oyunKontrol>();
        // Throws if there is no oyunKontrol on this GameObject, because the lookup result is used
        // directly.
        oyunKontrolScript.hedefDusmanSayisi = hedefDusmanSayisi;
    }
    #endregion
    /// <summary>
    /// gorevleri olusturan fonksiyon IGorev interface'den kalma
    /// </summary>
    public override void GorevGetir()
    {
        base.GorevGetir();
        StartCoroutine(bekletGorevYazdir());

        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorev1IconDegis(gorev1Icon);
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorev2IconDegis(gorev2Icon);
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorev3IconDegis(gorev3Icon);
    }
    IEnumerator bekletGorevYazdir()
    {
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().Gorev1Yazdir(gorev1Yazi);
        // The 3-second waits stagger the objective texts at 0, 3 and 6 seconds after GorevGetir.
        yield return new WaitForSeconds(3);
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().Gorev2Yazdir(gorev2YAzi);
        yield return new WaitForSeconds(3);
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().Gorev3Yazdir(gorev3Yazi);
    }

    public virtual void GorevKontrolEt()
    {
        if (!birinciGorevTamamlandiMi)
        {
        }
        // Equality means the count must be exactly 20 when this method runs. A count that jumps
        // from 19 to 21 between calls never ticks objective two. The check for 45 works the same
        // way.
        if (oyunKontrolScript.oldurulenAdamSayisi == 20 && !ikinciGorevTamamlandiMi)
        {
            GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorev2OkDegistir(gorevOk);
            GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().Gorev2Yazdir("mission accomplished");
            ikinciGorevTamamlandiMi = true;
        }
        if (oyunKontrolScript.oldurulenAdamSayisi == 45 && !ucuncuGorevTamamlandiMi)
        {
            GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorev3OkDegistir(gorevOk);
            GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().Gorev3Yazdir("mission accomplished");
            ucuncuGorevTamamlandiMi = true;
        }
        // This stays true once reached, so every later call asks oyunKontrol again.
        if (birinciGorevTamamlandiMi && ikinciGorevTamamlandiMi && ucuncuGorevTamamlandiMi)
        {
            oyunKontrolScript.bolumTamamladiKontrolEt();
        }

    }

    /// <summary>
    /// Called by hedefCarpismalariLevel4 through the object named "oyunKontrol", so this script
    /// must sit on that object. Nothing here prevents repeated calls, and each call rewrites the
    /// panel text.
    /// </summary>
    public void birinciGorevTamamla()
    {
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorev1OkDegistir(gorevOk);
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().Gorev1Yazdir("mission accomplished");
        birinciGorevTamamlandiMi = true;
    }
}
