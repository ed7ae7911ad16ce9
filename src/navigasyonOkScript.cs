/*
 * Each frame the object is rotated to face donulecekPozisyon, using a LookRotation of the
 * direction to that target. navigasyonOkPozisyonVer swaps the target, and the next frame then
 * turns toward the new one.
 */
using UnityEngine;

public class navigasyonOkScript : MonoBehaviour
{
    public Transform donulecekPozisyon;

    // Update is called once per frame
    void Update()
    {
        ///http://answers.unity.com/answers/761348/view.html
        Vector3 targetDirection = donulecekPozisyon.position - transform.position;
        Quaternion toRotation = Quaternion.LookRotation(targetDirection);
        transform.rotation = toRotation;

    }
    public void navigasyonOkPozisyonVer(Transform gidilecekTransform)
    {
        donulecekPozisyon = gidilecekTransform;
    }
}
