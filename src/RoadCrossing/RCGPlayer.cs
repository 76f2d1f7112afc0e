using UnityEngine;

namespace RoadCrossing
{
	/// <summary>
	/// The player. RCGGameController sends it Move with a direction; the game ends when the death line
	/// reaches it.
	/// </summary>
	public class RCGPlayer : MonoBehaviour
	{
		internal bool isDead;
		RCGGameController gameController;

		void Start ()
		{
			gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<RCGGameController>();
		}

		void Update ()
		{
			// Dies once, when the death line reaches the player's x.
			if (!isDead && gameController.deathLineObject && gameController.deathLineObject.position.x >= transform.position.x)
			{
				isDead = true;
				gameController.SendMessage("GameOver", 0.5f);
			}
		}

		// One step of 1: forward and backward along the lanes' x, left and right across them on z.
		// Nothing moves while the game is paused or after death.
		void Move (string moveDirection)
		{
			if (Time.timeScale == 0 || isDead) return;
			if (moveDirection == "forward") transform.position += new Vector3(1, 0, 0);
			if (moveDirection == "backward") transform.position += new Vector3(-1, 0, 0);
			if (moveDirection == "left") transform.position += new Vector3(0, 0, 1);
			if (moveDirection == "right") transform.position += new Vector3(0, 0, -1);
		}
	}
}
