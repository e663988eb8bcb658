/*
 * Spins this object about its local Y axis at 20 degrees per second.
 */
using UnityEngine;

public class SimpleRotate : MonoBehaviour {
	void Start () {
		
	}
	
	void Update () {
        transform.Rotate(0, Time.deltaTime*20, 0);
	}
}
