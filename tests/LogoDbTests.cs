/*
 * Exercises LogoDb directly. Each test class instance points persistentDataPath at a new temporary
 * folder and opens a database there; xUnit creates an instance per test, so each test starts from
 * an empty store. The tests cover the per-language user rows, additive and resetting counters,
 * purchases, saved level boards, daily puzzle days and the reward date. Dispose closes the
 * database before deleting the folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Xunit;

// LogoDb on a fresh data folder per test: the storage rules the game rests on.
public class LogoDbTests : IDisposable {
    /// <summary>
    /// Field initializers run before the constructor body, so the folder exists before LogoDb
    /// opens.
    /// </summary>
    private readonly string dir = Directory.CreateTempSubdirectory().FullName;
    private LogoDb db;

    public LogoDbTests() {
        // Set before LogoDb is constructed, so the database file is created in the temporary
        // folder.
        UnityEngine.Application.persistentDataPath = dir;
        db = new LogoDb();
    }

    public void Dispose() {
        // Closed first, so the database file is not held open while the folder is deleted.
        db.close();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// For an UPDATE, ExecuteScalar gives null and Convert.ToInt64 turns that into 0, so the helper
    /// serves both counts and writes.
    /// </summary>
    private long Scalar(string sql) {
        IDbCommand cmd = db.getDbCommand();
        cmd.CommandText = sql;
        return Convert.ToInt64(cmd.ExecuteScalar());
    }

    [Fact]
    public void LanguageRowsFollowGetUserSiraAndRowOneCarriesTheCurrentLanguage() {
        // Row 1 alone: a new language creates the 37 others in getUserSira order.
        db.addUser("tr");
        // Switching away from the only row creates the others, bringing the total to 38.
        db.updateUserLanguage("de");
        Assert.Equal(38, db.getUserCount());
        Assert.Equal("de", db.getUserLanguage());
        IDbCommand cmd = db.getDbCommand();
        cmd.CommandText = "SELECT id, language FROM User WHERE id > 1";
        using (IDataReader r = cmd.ExecuteReader())
            while (r.Read()) Assert.Equal(r.GetInt32(0), db.getUserSira(r.GetString(1)));
        // "tr" (no row of its own once row 1 is relabelled) and an existing code add none.
        db.updateUserLanguage("tr");
        db.updateUserLanguage("en");
        Assert.Equal(38, db.getUserCount());
        Assert.Equal("en", db.getUserLanguage());
        Assert.Equal(-1, db.getUserSira("xx"));   // no row: the read gets "" and int.Parse fails
        Assert.Throws<FormatException>(() => db.getUserLevel("xx"));
    }

    [Fact]
    public void CountersAreKeptPerLanguageAndSurviveReopening() {
        db.addUser("tr");
        db.updateUserLanguage("en");
        db.updateUserLevel("en");
        db.updateUserLevel("en");
        // Updates add to the stored values: coins 100 - 130 = -30, free search 3 + 2 = 5, free
        // shuffle 3 - 1 = 2, bucket 7 + 5 = 12, level 1 + 2 = 3.
        db.updateUserCoin(-130, "en");
        db.updateUserFreeSearch(2, "en");
        db.updateUserFreeShuffle(-1, "en");
        db.updateUserBucket("en", 7);
        db.updateUserBucket("en", 5);
        Assert.Equal(new[] { 3, -30, 5, 2, 12 }, new[] { db.getUserLevel("en"), db.getUserCoin("en"),
            db.getUserFreeSearch("en"), db.getUserFreeShuffle("en"), db.getUserBucket("en") });
        // The "tr" row keeps its defaults.
        Assert.Equal(new[] { 1, 100, 3, 3, 0 }, new[] { db.getUserLevel("tr"), db.getUserCoin("tr"),
            db.getUserFreeSearch("tr"), db.getUserFreeShuffle("tr"), db.getUserBucket("tr") });
        // This call sets the bucket rather than adding to it: 12 becomes 4.
        db.updateUserBucketforRemainder("en", 4);
        Assert.Equal(4, db.getUserBucket("en"));
        db.close();
        // The new instance reads the same file, so the counters persist.
        db = new LogoDb();
        Assert.Equal(3, db.getUserLevel("en"));
        // resetTables sets level 1 and free shuffle 3, and keeps coins, free search and bucket.
        db.resetTables("en");
        Assert.Equal(new[] { 1, -30, 5, 3, 4 }, new[] { db.getUserLevel("en"), db.getUserCoin("en"),
            db.getUserFreeSearch("en"), db.getUserFreeShuffle("en"), db.getUserBucket("en") });
        db.resetUserBucket("en");
        Assert.Equal(0, db.getUserBucket("en"));
    }

    [Fact]
    public void PurchasesCreditEveryRowButPremiumOnlyRowOne() {
        db.addUser("tr");
        db.updateUserLanguage("en");
        db.updateUserCoinforIAP(500);
        db.updateUserFreeSearchIAP(20);
        db.updateUserFreeShuffleIAP(20);
        db.addPurchasePremium();
        // Purchases add to every row: 100 + 500 = 600 coins and 3 + 20 = 23 of each hint.
        Assert.Equal(38, Scalar("SELECT count(*) FROM User WHERE coin = 600 AND free_search = 23 AND free_shuffle = 23"));
        Assert.Equal(1, db.getPurchasePremium());
        Assert.Equal(1, Scalar("SELECT count(*) FROM User WHERE premium = 1"));
    }

    [Fact]
    public void SaveLevelInsertsOnceThenUpdatesAndRoundTripsTheWords() {
        Assert.False(db.checkIfLevelSaved(5, "en"));
        // The first save inserts a row; the second save for the same level and language replaces
        // its values.
        db.saveLevel("ABCD", new List<string> { "CAT", "DOG" }, 5, "en");
        Assert.Equal(new List<string> { "CAT", "DOG" }, db.getSavedLevelRemainWords(5, "en"));
        db.saveLevel("EFGH", new List<string> { "OWL" }, 5, "en");
        Assert.Equal(1, Scalar("SELECT count(*) FROM SaveLevel"));
        Assert.Equal("EFGH", db.getSavedLevelMatrix(5, "en"));
        Assert.Equal(new List<string> { "OWL" }, db.getSavedLevelRemainWords(5, "en"));
        Assert.False(db.checkIfLevelSaved(5, "tr"));
        Assert.Throws<ArgumentOutOfRangeException>(() => db.saveLevel("X", new List<string>(), 6, "en"));
        db.deleteSavedLevel(5, "en");
        Assert.False(db.checkIfLevelSaved(5, "en"));
    }

    [Fact]
    public void DailyPuzzleDaysAreClearedOnlyWhenTheirMonthIsOver() {
        DateTime now = DateTime.Now;
        // With no days stored, the month and year read as 0 and 0.
        Assert.Equal(new[] { 0, 0 }, db.getDailyPuzzleMonthYear("tr"));
        db.addDailyPuzzleSolvedDay(3, now.Month, now.Year, "tr");
        db.addDailyPuzzleSolvedDay(5, now.Month, now.Year, "tr");
        db.addDailyPuzzleSolvedDay(9, now.Month, now.Year - 1, "ru");
        Assert.Equal(new[] { now.Month, now.Year }, db.getDailyPuzzleMonthYear("tr"));
        // Days are cleared only for a month in the past: "tr" keeps 3 and 5, and the "ru" day from
        // last year is removed.
        db.checkNewMonth("tr");
        db.checkNewMonth("ru");
        Assert.Equal(new List<int> { 3, 5 }, db.getDailyPuzzleDayList("tr"));
        Assert.Empty(db.getDailyPuzzleDayList("ru"));
    }

    [Fact]
    public void RewardDateIsRowOneCreatedOnFirstReadAndMovedToToday() {
        string today = DateTime.Now.ToString("yyyy-MM-dd");
        // The first read creates row 1 with today's date.
        Assert.Equal(today, db.getAltinTarih());
        Scalar("UPDATE RetentionGold SET tarih = '2020-01-01' WHERE id = 1");
        // A second row is added, but the date is still read from row 1.
        db.addGunlukAltin();
        Assert.Equal("2020-01-01", db.getAltinTarih());
        Assert.Equal(2, Scalar("SELECT count(*) FROM RetentionGold"));
        // updateTarih moves row 1 back to today.
        db.updateTarih();
        Assert.Equal(today, db.getAltinTarih());
    }
}
