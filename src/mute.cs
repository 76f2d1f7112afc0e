/*
 * Toggles the global audio volume between 0 and 1 when a click's raycast from the main camera hits
 * an object named Sound within 100 units, and shows the matching sprite every frame.
 */
using UnityEngine;

public class mute : MonoBehaviour
{
		/// <summary>
		/// Being static, this state is shared by every instance and kept across scene loads.
		/// </summary>
		public static bool mute1;
		public Texture2D muteTex;
		public Texture2D unMuteTex;

		public Sprite muteTex1;
		public Sprite unMuteTex1;
		
		void Start ()
		{
				
		}
		
		void Update ()
		{
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				RaycastHit hit;
				if (Input.GetMouseButtonDown(0) &&  Physics.Raycast (ray, out hit, 100.0f)&& hit.transform.name=="Sound") {
						if (mute1 == false) {
								mute1 = true;
								AudioListener.volume=0.0f;
						} else {
								mute1 = false;
								AudioListener.volume=1.0f;
						}
				}
				if (mute1) {
						gameObject.GetComponent<SpriteRenderer>().sprite=muteTex1;
				} else {
						gameObject.GetComponent<SpriteRenderer>().sprite=unMuteTex1;
				}
		}
}
