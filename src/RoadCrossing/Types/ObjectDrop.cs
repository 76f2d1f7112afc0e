using UnityEngine;

namespace RoadCrossing.Types
{
	/// <summary>
	/// An item that can be dropped on a lane, and its weight in the pick.
	/// </summary>
	[System.Serializable]
	public class ObjectDrop
	{
		public Transform droppedObject;
		public int dropChance = 1;
	}
}
