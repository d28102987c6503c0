using System.Collections.Generic;

/// <summary>
/// One level as JsonUtility reads it from a logo list. For a daily puzzle, level is the date as
/// dMMyyyy. generated_set is the board row by row, top row first, one character a cell and '0'
/// for an empty cell.
/// </summary>
[System.Serializable]
public class Logo
{
    public int level;
    public string subject;
    public List<string> words;
    public int row;
    public int column;
    public string generated_set;
}
