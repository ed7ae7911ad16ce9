/*
 * While aktifMi is true, a collision with an object tagged "Blue", "insan" or "Player" sends it a
 * Damage message of 200. Otherwise collisions are ignored.
 */
using UnityEngine;

public class tuzakCarpisma : MonoBehaviour
{
    public bool aktifMi = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    void OnCollisionEnter(Collision col)
    {
        // Starts true here. trafoCarpisma also sets it true when the transformer goes off.
        if (!aktifMi) { return; }
        if (col.gameObject.tag == "Blue")
        {
            print("zombi carpti");
            col.gameObject.SendMessage("Damage", 200);
        }
        if (col.gameObject.tag == "insan")
        {
            print("insani Oldurduk");
            col.gameObject.SendMessage("Damage", 200);
        }
        if (col.gameObject.tag == "Player")
        {
            col.gameObject.SendMessage("Damage", 200);
        }
    }
}
