using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds UI references for one day of the daily-puzzle calendar.
/// </summary>
public class DayClass : MonoBehaviour {
	public Text DayText;
	public Image DayStarImage;
	public Image DayImage;
}
