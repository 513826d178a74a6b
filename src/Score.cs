/*
 * Shows the score every frame and starts the player's taunt whenever the value differs from the
 * one seen last frame.
 */
using UnityEngine;

public class Score : MonoBehaviour
{
	public int score;
	private PlayerControl playerControl;
	private int previousScore;
	
	void Awake()
	{
		playerControl = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>();
	}

	void Update ()
	{
		GetComponent<GUIText>().text = "Score: " + score;

		if(previousScore != score)
		{
			playerControl.StartCoroutine(playerControl.Taunt());
		}

		previousScore = score;
	}
}
