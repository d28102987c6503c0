/*
 * Holds the UI references for one city entry, assigned in the Inspector, and has no logic of its
 * own.
 */
using UnityEngine;
using UnityEngine.UI;

public class CityClass : MonoBehaviour {
	public Text CityNameText;
	public Image CheckBadgeImage;
	public GameObject[] CityPanels;
	public Image[] CityImages;
    public GameObject CityLevelsPanel;
}
