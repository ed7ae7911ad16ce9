using UnityEngine;

/// <summary>
/// Base of the levels' mission scripts; each level overrides GorevGetir.
/// </summary>
public class levelGorev : MonoBehaviour {
	public virtual void GorevGetir(){
	}
}
