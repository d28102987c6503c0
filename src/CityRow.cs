/*
 * Holds arrays of per-level panels, images, texts and check images for one row, with no logic.
 */
using UnityEngine;
using UnityEngine.UI;

public class CityRow : MonoBehaviour {
	public GameObject[] LevelPanels;
	public Image[] LevelImages;
	public Text[] LevelTexts;
	public Image[] LevelCheckedImages;
}
