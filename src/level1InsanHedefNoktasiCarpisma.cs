/*
 * Stops an insan-tagged object that collides here by ending its run animation and disabling its
 * NavMeshAgent.
 */
using UnityEngine;

public class level1InsanHedefNoktasiCarpisma : MonoBehaviour {

	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag=="insan"){
			col.gameObject.GetComponent<Animator>().SetBool("kosuyorMu",false);
			col.gameObject.GetComponent<NavMeshAgent>().enabled=false;
}

	}

}
