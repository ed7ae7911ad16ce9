/*
 * On colliding with an object tagged "insan" or "Player", this zombie sends it Damage 200,
 * disables its own NavMeshAgent and sets oyunBittiMi on its vp_SimpleAITurret. Both components
 * must be present on this object.
 */
using UnityEngine;

public class zombiHedefCarpisma : MonoBehaviour
{

    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "insan")
        {
            print("insani Oldurduk");
            col.gameObject.SendMessage("Damage", 200);
            GetComponent<NavMeshAgent>().enabled = false;
            GetComponent<vp_SimpleAITurret>().oyunBittiMi = true;
        }
        if (col.gameObject.tag == "Player")
        {
            col.gameObject.SendMessage("Damage", 200);
            GetComponent<NavMeshAgent>().enabled = false;
            GetComponent<vp_SimpleAITurret>().oyunBittiMi = true;
        }
    }
}
