/*
 * The objective controller for level 6, on the same GameObject as oyunKontrol. Awake caches
 * oyunKontrol and sets its enemy target. GorevGetir shows the three icons and types the three
 * objective texts three seconds apart. Objective one is ticked from outside when
 * hedefCarpismalariLevel6's first handler calls birinciGorevTamamlandi through its inspector
 * reference. Objectives two and three tick in GorevKontrolEt when the kill count is exactly 25 or
 * 45, and completion is requested once all three flags are true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class level6Gorevleri : levelGorev, IGorev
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
    /// Pushed into oyunKontrol in Awake, so edits made after that have no effect there.
    /// </summary>
    public int hedefDusmanSayisi = 3;
    #endregion

    #region unity functions
    void Awake()
    {
        oyunKontrolScript = GetComponent<oyunKontrol>();
        // Requires an oyunKontrol component on the same GameObject, or this line throws.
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
        // The waits put the three texts at 0, 3 and 6 seconds after GorevGetir.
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
        // Exact equality: the count must read 25 when this runs. For example, 24 then 26 across
        // two calls leaves objective two unticked. The same applies to 45.
        if (oyunKontrolScript.oldurulenAdamSayisi == 25 && !ikinciGorevTamamlandiMi)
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
        // This is checked on every call, so bolumTamamladiKontrolEt is called again each time
        // after all three flags are set.
        if (birinciGorevTamamlandiMi && ikinciGorevTamamlandiMi && ucuncuGorevTamamlandiMi)
        {
            oyunKontrolScript.bolumTamamladiKontrolEt();
        }

    }
    /// <summary>
    /// Marks objective one on the panel and sets the flag the final check needs. The waypoint
    /// calls it at most once, guarded by its own flag.
    /// </summary>
    public void birinciGorevTamamlandi()
    {
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorev1OkDegistir(gorevOk);
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().Gorev1Yazdir("mission accomplished");
        birinciGorevTamamlandiMi = true;
    }
}
