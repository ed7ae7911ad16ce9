/*
 * The objective controller for level 3, on the same GameObject as oyunKontrol. Awake caches
 * oyunKontrol and pushes this level's enemy target into it. GorevGetir sets the three objective
 * icons and starts a coroutine that types the three objective texts three seconds apart.
 * GorevKontrolEt compares oyunKontrol's kill count with 3, 8 and 15 to tick each objective, and
 * once all three are ticked it asks oyunKontrol to check level completion. Update polls the
 * player's ammo every frame so that it can reveal a second ammo pickup once.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class level3Gorevleri : levelGorev, IGorev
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
    [HideInInspector]
    public bool dorduncuGorevTamamlandiMi = false;
    [HideInInspector]
    public bool besinciGorevTamamlandiMi = false;
    [HideInInspector]
    public bool altincigorevTamamlandiMi = false;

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
    /// <summary>
    /// Becomes true as soon as the second ammo target is revealed, so yeniHedefVer acts only once
    /// per level.
    /// </summary>
    bool ikinciMermiyiAldiMi;
    public GameObject navigasyonOk;
    public GameObject hedef2ZombiBeklemeNoktasi;
    int gorevSayisi = 3;
    /// <summary>
    /// Copied into oyunKontrol in Awake, so only the inspector value set before play takes effect.
    /// </summary>
    public int hedefDusmanSayisi = 3;
    #endregion

    #region unity functions
    void Awake()
    {
        // GetComponent only looks on this GameObject, so oyunKontrol must sit beside this script
        // or the next line throws.
        oyunKontrolScript = GetComponent<oyunKontrol>();
        oyunKontrolScript.hedefDusmanSayisi = hedefDusmanSayisi;
    }
    // Update is called once per frame
    void Update()
    {
        yeniHedefVer();
    }
    #endregion
    /// <summary>
    /// gorevleri olusturan fonksiyon IGorev interface'den kalma
    /// </summary>
    public override void GorevGetir()
    {
        base.GorevGetir();
        // The icons below are set in the same frame, while the texts appear over time: the first
        // at once, the second after 3 s and the third after 6 s.
        StartCoroutine(bekletGorevYazdir());

        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorev1IconDegis(gorev1Icon);
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorev2IconDegis(gorev2Icon);
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorev3IconDegis(gorev3Icon);
    }
    IEnumerator bekletGorevYazdir()
    {
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().Gorev1Yazdir(gorev1Yazi);
        yield return new WaitForSeconds(3);
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().Gorev2Yazdir(gorev2YAzi);
        yield return new WaitForSeconds(3);
        GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().Gorev3Yazdir(gorev3Yazi);
    }
    public virtual void GorevKontrolEt()
    {

        // The check is exact equality, not a threshold. The objective ticks only if this method
        // runs while the count is exactly 3. For example, if the count goes from 2 to 4 between
        // two calls, objective one never completes. Thresholds 8 and 15 behave the same way.
        if (oyunKontrolScript.oldurulenAdamSayisi == 3 && !birinciGorevTamamlandiMi)
        {
            GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorev1OkDegistir(gorevOk);
            GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().Gorev1Yazdir("mission accomplished");
            birinciGorevTamamlandiMi = true;
        }
        if (oyunKontrolScript.oldurulenAdamSayisi == 8 && !ikinciGorevTamamlandiMi)
        {
            GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorev2OkDegistir(gorevOk);
            GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().Gorev2Yazdir("mission accomplished");
            ikinciGorevTamamlandiMi = true;
        }
        if (oyunKontrolScript.oldurulenAdamSayisi == 15 && !ucuncuGorevTamamlandiMi)
        {
            GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().gorev3OkDegistir(gorevOk);
            GameObject.Find("PanelGorevler").GetComponent<TMPro.Examples.TeleType>().Gorev3Yazdir("mission accomplished");
            ucuncuGorevTamamlandiMi = true;
        }

        // This runs on every call after all three flags are set, so bolumTamamladiKontrolEt can be
        // invoked repeatedly.
        if (birinciGorevTamamlandiMi && ikinciGorevTamamlandiMi && ucuncuGorevTamamlandiMi)
        {
            oyunKontrolScript.bolumTamamladiKontrolEt();
        }

    }
    void yeniHedefVer()
    {
        // All three conditions must hold: the current weapon is empty, the hedefCarpismalariLevel3
        // waypoint at hedef2ZombiBeklemeNoktasi has been completed, and the pickup has not been
        // revealed yet.
        if (FpPlayerEventScript.CurrentWeaponAmmoCount.Get() == 0 && hedef2ZombiBeklemeNoktasi.GetComponent<hedefCarpismalariLevel3>().gorevTamamlandiMi == true && !ikinciMermiyiAldiMi)
        {
            mermiHedefi2.SetActive(true);
            navigasyonOk.SetActive(true);
            navigasyonOk.GetComponent<navigasyonOkScript>().navigasyonOkPozisyonVer(mermiHedefi2.transform);
            ikinciMermiyiAldiMi = true;
        }
    }

}
