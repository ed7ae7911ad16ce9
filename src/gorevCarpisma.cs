/*
 * Damage calls only log the hit strength to the console.
 */
using UnityEngine;

public class gorevCarpisma : MonoBehaviour
{	
public	void Damage (float vurmaKuvveti)
	{
print("kupuVurdu : "+vurmaKuvveti);
	}
}
