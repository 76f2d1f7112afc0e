/*
 * Tints every renderer on this object and its children with one color picked at random from
 * colorList.
 */
using UnityEngine;

namespace RoadCrossing
{
	public class RCGRandomizeColor: MonoBehaviour 
	{
	
		public Color[] colorList;
	
		// Use this for initialization
		void Start () 
		{
			// With ints, Random.Range excludes the maximum, so the index stays between 0 and
			// Length - 1.
			var randomIndex = Random.Range(0, colorList.Length);
			
			var renderList  = GetComponentsInChildren<Renderer>();

			foreach(var obj in renderList)
			{
				obj.GetComponent<Renderer>().material.color = colorList[randomIndex];

			}
		}
	
	}
}
