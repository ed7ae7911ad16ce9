/*
 * Die enables every trap in tuzaklar: it sets aktifMi on its tuzakCarpisma, turns on its child
 * Animation and freezes its Rigidbody position. It then activates every zombie in zombiler. Each
 * array slot needs these components, or the loop stops partway.
 */
using UnityEngine;

public class trafoCarpisma : MonoBehaviour
{
    public GameObject[] tuzaklar;
    public GameObject[] zombiler;
    // Start is called before the first frame update
    void Start()
    {

    }
    public void Die()
    {
        print("trafo patladi");
        for (int i = 0; i < tuzaklar.Length; i++)
        {
            tuzaklar[i].GetComponent<tuzakCarpisma>().aktifMi = true;
            tuzaklar[i].GetComponentInChildren<Animation>().enabled = true;
            // Assigning the constraints replaces any earlier ones. Position is locked on all three
            // axes, and rotation is left free.
            tuzaklar[i].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
        }
        for (int i = 0; i < zombiler.Length; i++)
        {
            zombiler[i].SetActive(true);
        }
    }


}
