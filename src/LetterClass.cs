using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One letter button of the board. Buttonid is its cell (row * constcolumn + column), or -1 once
/// its word is found; LetterButton is the inner button object whose CanvasGroup fades then.
/// </summary>
public class LetterClass : MonoBehaviour {
	public Text LetterLabel;
	public Image LetterNormal;
	public GameObject LetterButton;
	public int Buttonid;

	/// <summary>
	/// Adds this letter to the word being swiped.
	/// </summary>
	public void LetterButtonPressed()
	{
		GamePage.enteredWord += LetterLabel.text;
	}

	/// <summary>
	/// Takes the last letter off the word being swiped.
	/// </summary>
	public void LetterButtonRemoved()
	{
		GamePage.enteredWord = GamePage.enteredWord.Substring(0, GamePage.enteredWord.Length - 1);
	}

	/// <summary>
	/// Stretches the inner button briefly along its found word, "h" for a row and "v" for a column.
	/// A punch ends at the scale it started from.
	/// </summary>
	public void RightEffect(string state)
	{
		LetterButton.transform.DOPunchScale(state == "h" ? new Vector3(0.3f, 0, 0) : new Vector3(0, 0.3f, 0), 0.3f, 10, 1);
	}
}
