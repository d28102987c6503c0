using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Builds a board from the words still to be found. Each word lies in one straight line, left to
/// right in a row or top to bottom in a column, one letter a cell, and every letter stands on the
/// bottom row or on another letter, as the falling code of GamePage.Board.cs assumes. Empty cells
/// are "0".
/// </summary>
public class GenerateLetterMatrix
{
    private string[,] matrix;
    private int[] heights;
    private HashSet<string> deadEnds;

    /// <summary>
    /// Places the words in the given order, each at a random spot among those that rest on the
    /// stacks built so far, and backs up when a later word finds no spot. Throws when the words
    /// cannot fit the board at all.
    /// </summary>
    public string[,] Generate(List<string> words, int row, int column)
    {
        matrix = new string[row, column];
        for (int i = 0; i < row; i++)
            for (int j = 0; j < column; j++)
                matrix[i, j] = "0";
        heights = new int[column];
        deadEnds = new HashSet<string>();
        if (!Place(words, new bool[words.Count]))
            throw new InvalidOperationException("The words do not fit a " + row + "x" + column + " board.");
        // As CheckEmptyColumn does, empty columns between occupied ones are closed, the first
        // occupied column staying; no word crosses an empty column, so every word stays whole.
        int[] occupied = Enumerable.Range(0, column).Where(c => heights[c] > 0).ToArray();
        for (int k = 0; k < occupied.Length; k++)
            for (int i = 0; i < row; i++)
            {
                string letter = matrix[i, occupied[k]];
                matrix[i, occupied[k]] = "0";
                matrix[i, occupied[0] + k] = letter;
            }
        return matrix;
    }

    /// <summary>
    /// A random int from min to max, both included: Between(2, 3) gives 2 or 3.
    /// </summary>
    public static int Between(int min, int max)
    {
        return Random.Shared.Next(min, max + 1);
    }

    /// <summary>
    /// Places the next unplaced word, trying the given order first and another word only when that
    /// one leads nowhere. What still fits depends only on the column heights and the words left,
    /// so such a state that failed once is not searched again.
    /// </summary>
    private bool Place(List<string> words, bool[] placed)
    {
        if (!placed.Contains(false)) return true;
        if (words.Where((w, i) => !placed[i]).Sum(w => w.Length) > matrix.Length - heights.Sum()) return false;
        string state = string.Join(",", heights) + ":" + string.Concat(placed.Select(p => p ? "1" : "0"));
        if (deadEnds.Contains(state)) return false;
        for (int w = 0; w < words.Count; w++)
        {
            if (placed[w]) continue;
            foreach (var (vertical, c) in Spots(words[w].Length).OrderBy(s => Random.Shared.Next()))
            {
                int h = heights[c];
                Mark(words[w], vertical, c, h, true);
                placed[w] = true;
                if (Place(words, placed)) return true;
                placed[w] = false;
                Mark(words[w], vertical, c, h, false);
            }
        }
        deadEnds.Add(state);
        return false;
    }

    /// <summary>
    /// Spots for a word of this length: down a column with room on top of its stack, or along a
    /// row over columns whose stacks all have the same height, so each letter rests on one.
    /// </summary>
    private List<(bool, int)> Spots(int length)
    {
        int row = matrix.GetLength(0), column = heights.Length;
        List<(bool, int)> spots = new List<(bool, int)>();
        for (int c = 0; c < column; c++)
        {
            if (heights[c] + length <= row) spots.Add((true, c));
            if (c + length <= column && heights[c] < row && heights.Skip(c).Take(length).All(h => h == heights[c])) spots.Add((false, c));
        }
        return spots;
    }

    /// <summary>
    /// Writes the word from the stack height h of column c (on), or clears it again (off).
    /// </summary>
    private void Mark(string word, bool vertical, int c, int h, bool on)
    {
        int row = matrix.GetLength(0);
        for (int k = 0; k < word.Length; k++)
        {
            if (vertical) matrix[row - h - word.Length + k, c] = on ? word[k].ToString() : "0";
            else
            {
                matrix[row - 1 - h, c + k] = on ? word[k].ToString() : "0";
                heights[c + k] = on ? h + 1 : h;
            }
        }
        if (vertical) heights[c] = on ? h + word.Length : h;
    }
}
