using UnityEngine;

namespace RoadCrossing.Types
{
	/// <summary>
	/// A lane the game controller can create: its prefab, its weight in the pick, its width along x
	/// and the chance of an item on it.
	/// </summary>
	[System.Serializable]
	public class Lane
	{
		public Transform laneObject;
		public int laneChance = 1;
		public float laneWidth = 1;
		public float itemChance = 0;
	}
}
