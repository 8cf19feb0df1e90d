/*
 * Turns elapsed level time into a falling score. While the clock is unpaused, Update recomputes
 * pointsRemaining and shows it. Once a door or a negative score pauses it, Update shows the final
 * score instead.
 */
using UnityEngine;

[System.Serializable]
public class clockScript : MonoBehaviour {
	public bool clockIsPaused;
	public float startTime;
	public float timeRemaining;
	public float pointsRemaining;
	public float percent;
	public bool hasLost;
	public float timeSinceStart;
	public GUIText Text;
	public float counter;
	public int points;
	public clockScript(){
		points = 2500;
	}
	
	public void Awake ()
		{
		pointsRemaining = 2500;
	}
	
	public void Update () {
		if (!clockIsPaused)
			DoCountdown();
		else
			showFinal();
}
	public void DoCountdown ()
{
		counter = Time.timeSinceLevelLoad;
		// Sixteen points are lost per second. From 2500, 60 s leaves 1540, and the score drops
		// below zero after about 156 s.
		pointsRemaining = points - counter * 16.00f;
		Debug.Log (points);
		if (pointsRemaining < 0){
			timeRemaining = 0;
			clockIsPaused = true;
			hasLost = true;
		}
		ShowTime();
	}
	
	public void PauseClock ()
{
		clockIsPaused = true;
	}
	
	public void UnpauseClock ()
{
		clockIsPaused = false;
	}
	
	public void ShowTime ()
{
		Text.text = "" + pointsRemaining;
}
	
	public void showFinal ()
{
		// counter stops changing while paused, so a door's 500-point change still counts: 3000
		// minus 60 times 16 gives 2040.
		pointsRemaining = points - counter * 16.00f;
		Text.text = "Your Score: " + pointsRemaining;
}
}
