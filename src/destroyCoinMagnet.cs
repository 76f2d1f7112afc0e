/*
 * Destroys this object when a collider on a Zombie-tagged object enters its trigger.
 */
using UnityEngine;

public class destroyCoinMagnet : MonoBehaviour {
		
		void Start () {
				
	}
	
	
	void Update () {
				
	}
		
		void OnTriggerEnter(Collider collT)
		{
				if(collT.gameObject.tag=="Zombie")
						{ 
								print("........................");
								Destroy(gameObject);
								
						}
		}
}
