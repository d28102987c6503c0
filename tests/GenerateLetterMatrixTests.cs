/*
 * Checks GenerateLetterMatrix.Generate against every level file shipped under Resources in
 * "database" and "dailyPuzzleDatabase", reading the "logosarray" of each file as Logo entries.
 * Each level gets two boards, one for its full word list and one for that list without its first
 * word. Each board is then checked for word placement, letter counts and packing of letters to the
 * bottom and to the left. The largest level must also give more than one layout over repeated
 * runs. A second test requires words that cannot fit the grid to throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Xunit;

public class GenerateLetterMatrixTests
{
    [Fact]
    public void EveryShippedLevelGetsAStraightStackedBoardThatVaries()
    {
        string resources = Path.Combine(AppContext.BaseDirectory, "Resources");
        // IncludeFields makes System.Text.Json also bind public fields and not only properties.
        List<Logo> levels = new[] { "database", "dailyPuzzleDatabase" }
            .SelectMany(d => Directory.GetFiles(Path.Combine(resources, d), "*.json"))
            .SelectMany(f => JsonSerializer.Deserialize<Dictionary<string, List<Logo>>>(File.ReadAllText(f), new JsonSerializerOptions { IncludeFields = true })["logosarray"])
            .ToList();
        // Keeps the loop below from passing on no levels at all if the resource folders are empty.
        Assert.NotEmpty(levels);
        // A level's words, and the words left after one is found, as Shuffle passes them.
        foreach (var (level, words) in levels.SelectMany(l => new[] { (l, l.words), (l, l.words.Skip(1).ToList()) }))
        {
            // A "0" cell is empty, as the checks below treat it.
            string[,] board = new GenerateLetterMatrix().Generate(words, level.row, level.column);
            var rows = Enumerable.Range(0, level.row).Select(r => string.Concat(Enumerable.Range(0, level.column).Select(c => board[r, c]))).ToList();
            var columns = Enumerable.Range(0, level.column).Select(c => string.Concat(Enumerable.Range(0, level.row).Select(r => board[r, c]))).ToList();
            // Each word reads left to right or top to bottom; a column is empty cells above letters
            // only, and no empty column lies between occupied ones.
            Assert.All(words, w => Assert.Contains(rows.Concat(columns), line => line.Contains(w)));
            // The non-empty cells, sorted ordinally, must equal the sorted letters of the words,
            // so duplicate letters count too: the words "AB" and "BC" need exactly the cells A, B,
            // B and C.
            Assert.Equal(words.SelectMany(w => w).Select(ch => ch.ToString()).OrderBy(s => s, StringComparer.Ordinal),
                board.Cast<string>().Where(s => s != "0").OrderBy(s => s, StringComparer.Ordinal));
            // After a column's leading empty cells are removed, no "0" may remain, so letters sit
            // at the bottom with no gaps: "00AB" passes and "0A0B" fails.
            Assert.DoesNotContain(columns, line => line.TrimStart('0').Contains('0'));
            // The bottom row, trimmed of empty cells at both ends, may hold no "0", so the
            // occupied columns are side by side: "0AB0" passes and "A0B" fails.
            Assert.DoesNotContain('0', rows[level.row - 1].Trim('0'));
        }
        // The level with the most words is used because it allows the most different arrangements.
        Logo largest = levels.OrderByDescending(l => l.words.Count).First();
        // Ten boards for that level are flattened to strings, and at least two of them must
        // differ.
        Assert.True(Enumerable.Range(0, 10).Select(_ => string.Concat(new GenerateLetterMatrix().Generate(largest.words, largest.row, largest.column).Cast<string>())).Distinct().Count() > 1);
    }

    [Fact]
    public void WordsThatCannotFitThrow()
    {
        // The six letters fit into nine cells, but "ABCD" needs four cells in one row or column
        // and the grid is only 3 by 3.
        Assert.Throws<InvalidOperationException>(() => new GenerateLetterMatrix().Generate(new List<string> { "ABCD", "EF" }, 3, 3));
    }
}
