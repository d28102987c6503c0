/*
 * Keeps a word game's player state in SQLite. It holds one User row per language with level,
 * coins, free hint counters and a word bucket, plus DailyPuzzle solved days, SaveLevel board
 * snapshots and a RetentionGold date. The constructor creates all four tables if they are absent,
 * and each method gets its commands from the inherited getDbCommand and disposes them after use.
 * Per-language methods find their row through getUserSira, which expects User ids 1 to 38 to
 * follow the order in which updateUserLanguage inserts rows. Row id 1 holds the global settings
 * (sound, music, notification, premium, rate-us and the current language) and also the "tr"
 * progress.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UnityEngine;

public class LogoDb : SqliteHelper {
    private const string Tag = "LocationDb:\t";

    /// <summary>
    /// Table names matching the CREATE TABLE statements in the constructor.
    /// </summary>
    private const string TABLE_USER = "User";
    private const string TABLE_RETENTION_GOLD = "RetentionGold";
    private const string TABLE_DAILY_PUZZLE = "DailyPuzzle";
    private const string TABLE_SAVE_LEVEL = "SaveLevel";

    /// <summary>
    /// Column names as they appear in the table definitions below.
    /// </summary>
    private const string KEY_ID = "id";
    private const string KEY_LEVEL = "level";
    private const string KEY_SOUND = "sound";
    private const string KEY_MUSIC = "music";
    private const string KEY_LANGUAGE = "language";
    private const string KEY_COIN = "coin";
    private const string KEY_FREE_HINT = "free_hint";
    private const string KEY_FREE_SEARCH = "free_search";
    private const string KEY_FREE_SHUFFLE = "free_shuffle";
    private const string KEY_BUCKET = "bucket";
    private const string KEY_PREMIUM = "premium";
    private const string KEY_NOTIFICATION = "notification";
    private const string KEY_RATEUS = "rateus";
    private const string KEY_FEATURE1 = "feature1";
    private const string KEY_FEATURE2 = "feature2";
    private const string KEY_FEATURE3 = "feature3";
    private const string KEY_FEATURE4 = "feature4";
    private const string KEY_FEATURE5 = "feature5";
    private const string KEY_TARIH = "tarih";
    private const string KEY_GUN = "gun";
    private const string KEY_AY = "ay";
    private const string KEY_YIL = "yil";
    private const string KEY_MATRIX = "matrix";
    private const string KEY_REMAIN_WORDS = "remain_words";

    /// <summary>
    /// Each statement uses CREATE TABLE IF NOT EXISTS, so building a LogoDb over an existing
    /// database leaves its tables and rows untouched. No User row is inserted here; the rows come
    /// from addUser.
    /// </summary>
    public LogoDb() {
        //Create User table
        IDbCommand dbcmdCreateTableUser = getDbCommand();
        // Every counter and on/off flag is its own INTEGER column, and flags hold 0 or 1. The
        // language column is the only text column.
        dbcmdCreateTableUser.CommandText =
            "CREATE TABLE IF NOT EXISTS User ( id INTEGER PRIMARY KEY AUTOINCREMENT, coin INTEGER, level INTEGER, sound INTEGER, music INTEGER, free_search INTEGER, free_shuffle INTEGER, free_hint INTEGER, bucket INTEGER, notification INTEGER, rateus INTEGER, feature1 INTEGER, feature2 INTEGER, feature3 INTEGER, feature4 INTEGER, feature5 INTEGER, premium INTEGER, language TEXT )";
            dbcmdCreateTableUser.ExecuteNonQuery();
        dbcmdCreateTableUser.Dispose();
        //Create DailyPuzzle Table
        IDbCommand dbcmdCreateTableDailyPuzzle = getDbCommand();
        // One row per solved day, with its month and year, so checkNewMonth can tell when the
        // stored days belong to an earlier month.
        dbcmdCreateTableDailyPuzzle.CommandText =
            "CREATE TABLE IF NOT EXISTS DailyPuzzle ( id INTEGER PRIMARY KEY AUTOINCREMENT, gun INTEGER, ay INTEGER, yil INTEGER, language TEXT )";
            dbcmdCreateTableDailyPuzzle.ExecuteNonQuery();
        dbcmdCreateTableDailyPuzzle.Dispose();
        //Create save level table
        IDbCommand dbcmdCreateTableSavedLevel = getDbCommand();
        // saveLevel updates instead of inserting when a row already exists, so it keeps at most
        // one snapshot per level and language pair.
        dbcmdCreateTableSavedLevel.CommandText =
            "CREATE TABLE IF NOT EXISTS SaveLevel ( id INTEGER PRIMARY KEY AUTOINCREMENT, matrix TEXT, remain_words TEXT, level INTEGER, language TEXT )";
        dbcmdCreateTableSavedLevel.ExecuteNonQuery();
        dbcmdCreateTableSavedLevel.Dispose();
        //Create Retantion table
        IDbCommand dbcmdCreateReteantionGoldTable = getDbCommand();
        // Only the row with id 1 is read or changed, by getAltinTarih and updateTarih.
        dbcmdCreateReteantionGoldTable.CommandText =
            "CREATE TABLE IF NOT EXISTS RetentionGold ( id INTEGER PRIMARY KEY AUTOINCREMENT, tarih TEXT )";
        dbcmdCreateReteantionGoldTable.ExecuteNonQuery();
        dbcmdCreateReteantionGoldTable.Dispose();
    }

    private void addParameter(IDbCommand cmd, string name, object value) {
        IDbDataParameter param = cmd.CreateParameter();
        param.ParameterName = name;
        param.Value = value;
        cmd.Parameters.Add(param);
    }

    /// <summary>
    /// Inserts one User row with starting values: level 1, 100 coins, sound, music and notification
    /// on, 3 each of free search, shuffle and hint, an empty bucket and every other flag off.
    /// AUTOINCREMENT assigns the id, so the language that getUserSira maps to this row depends on
    /// insertion order.
    /// </summary>
    public void addUser(string language) {
        IDbCommand dbcmdaddUser = getDbCommand();
        dbcmdaddUser.CommandText = "INSERT INTO User ( level, coin, sound, music, free_search, free_shuffle, free_hint, bucket, notification, rateus, feature1, feature2, feature3, feature4, feature5, premium, language ) VALUES (1,100,1,1,3,3,3,0,1,0,0,0,0,0,0,0,@language)";
        addParameter(dbcmdaddUser, "@language", language);
        dbcmdaddUser.ExecuteNonQuery();
        dbcmdaddUser.Dispose();
    }
    /// <summary>
    /// Stores the board and remaining words for one level and language. It inserts the first time
    /// and overwrites afterwards. Words are joined with commas, so ["CAT","DOG"] becomes "CAT,DOG",
    /// and getSavedLevelRemainWords splits them back; a word that contains a comma comes back as
    /// two words.
    /// </summary>
    public void saveLevel(string matrix, List<string> _words, int user_level, string language) {
        string words="";
        foreach (var variable in _words) {
            words += variable + ",";      
        }
        // Drops the trailing comma. With an empty list the string is empty and Remove(-1) throws,
        // so _words must hold at least one word.
        words = words.Remove(words.Length-1);
        // The existence check picks UPDATE over INSERT, which keeps one row per level and
        // language.
        if(!checkIfLevelSaved(user_level,language)){
            IDbCommand cmd = getDbCommand();
            // The level is concatenated into the SQL as an integer, while matrix, words and
            // language go through parameters.
            cmd.CommandText = "INSERT INTO SaveLevel ( matrix,  remain_words, level, language ) VALUES (@matrix,@words,"+user_level+",@language)";
            addParameter(cmd, "@matrix", matrix);
            addParameter(cmd, "@words", words);
            addParameter(cmd, "@language", language);
            cmd.ExecuteNonQuery();
            cmd.Dispose();   
        }
        else{
            IDbCommand cmd = getDbCommand();
            cmd.CommandText = "UPDATE SaveLevel SET matrix = @matrix , remain_words = @words WHERE level = "+ user_level +" AND language = @language";
            addParameter(cmd, "@matrix", matrix);
            addParameter(cmd, "@words", words);
            addParameter(cmd, "@language", language);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }
    }
    /// <summary>
    /// Removes the snapshot for one level and language. If no row matches, nothing changes.
    /// </summary>
    public void deleteSavedLevel(int user_level, string language){
        IDbCommand cmd = getDbCommand();
            cmd.CommandText = "DELETE FROM SaveLevel WHERE level = "+user_level+" AND language = @language"; 
            addParameter(cmd, "@language", language);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
    }
    /// <summary>
    /// Returns the matrix text that saveLevel stored for this level and language.
    /// </summary>
    public string getSavedLevelMatrix(int user_level, string language) {
        string val;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT matrix FROM SaveLevel WHERE level = "+user_level + " AND language = @language";
        addParameter(dbcmd, "@language", language);
        IDataReader reader = dbcmd.ExecuteReader();
        val = (reader[0]).ToString();
        dbcmd.Dispose();
        reader.Dispose();
        reader.Close();
        return val;
    }
    /// <summary>
    /// Returns the remaining words that saveLevel stored, as a list in their saved order.
    /// </summary>
    public List<string> getSavedLevelRemainWords(int user_level, string language) {
        string val;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT remain_words FROM SaveLevel WHERE level = "+user_level + " AND language = @language";
        addParameter(dbcmd, "@language", language);
        IDataReader reader = dbcmd.ExecuteReader();
        val = (reader[0]).ToString();
        dbcmd.Dispose();
        reader.Dispose();
        reader.Close();

        // Reverses the comma join in saveLevel, so "CAT,DOG" gives a two-element list.
        string[] words = val.Split(new Char [] {','});
        List<string> my_list = new List<string>(words.Length);
        my_list.AddRange(words);
        return my_list;
    }
    /// <summary>
    /// Returns true when at least one SaveLevel row matches both the level and the language.
    /// saveLevel uses it to choose between inserting and updating.
    /// </summary>
    public bool checkIfLevelSaved(int user_level, string user_language) {
        bool result = false;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT count(*) FROM SaveLevel WHERE level = "+ user_level+" AND language = @language";
        addParameter(dbcmd, "@language", user_language);
        // ExecuteScalar returns the count boxed as an object, and Convert.ToInt32 turns it into an
        // int whatever its integer type.
        if (Convert.ToInt32(dbcmd.ExecuteScalar()) > 0){
            result = true;
        }
        dbcmd.Dispose();
        return result;
    }
    /// <summary>
    /// Sets the premium flag on row 1 only, which is the row getPurchasePremium reads.
    /// </summary>
    public void addPurchasePremium() {
        IDbCommand dbcmdaddUlasildi = getDbCommand();
        dbcmdaddUlasildi.CommandText = "UPDATE User SET premium = " + 1 + " WHERE id = 1 ";
        dbcmdaddUlasildi.ExecuteNonQuery();
        dbcmdaddUlasildi.Dispose();
    }
    /// <summary>
    /// Sets the rate-us flag on row 1 only, which is the row getRateUs reads.
    /// </summary>
    public void addRateUs() {
        IDbCommand dbcmdaddUlasildi = getDbCommand();
        dbcmdaddUlasildi.CommandText = "UPDATE User SET rateus = " + 1 + " WHERE id = 1 ";
        dbcmdaddUlasildi.ExecuteNonQuery();
        dbcmdaddUlasildi.Dispose();
    }    
    /// <summary>
    /// Appends a row holding today's local date as yyyy-MM-dd. Each call adds a new row, but
    /// getAltinTarih reads only id 1.
    /// </summary>
    public void addGunlukAltin() {
        DateTime currentDate = DateTime.Now;
        string now = currentDate.ToString("yyyy-MM-dd");
        IDbCommand dbcmdaddGunlukAltin = getDbCommand();
        dbcmdaddGunlukAltin.CommandText = "INSERT INTO RetentionGold ( tarih ) VALUES ( '" + now + "' )";
        dbcmdaddGunlukAltin.ExecuteNonQuery();
        dbcmdaddGunlukAltin.Dispose();
    }

    /// <summary>
    /// Records a solved daily puzzle for a language. Day, month and year are written as quoted
    /// text, and SQLite's INTEGER column affinity stores numeric text such as '7' as the integer 7,
    /// which getDailyPuzzleDayList later parses.
    /// </summary>
    public void addDailyPuzzleSolvedDay(int day, int ay, int yil, string language) {
        IDbCommand dbcmdaddDailyPuzzle = getDbCommand();
        dbcmdaddDailyPuzzle.CommandText = "INSERT INTO DailyPuzzle ( gun, ay, yil, language ) VALUES ('"+day + "' , '" + ay +"' , '"+ yil +"' , @language)";
        addParameter(dbcmdaddDailyPuzzle, "@language", language);
        dbcmdaddDailyPuzzle.ExecuteNonQuery();
        dbcmdaddDailyPuzzle.Dispose();
    }

    /// <summary>
    /// Returns the yyyy-MM-dd date stored in RetentionGold row 1, first seeding it with today's
    /// date when that row is missing. The seeded row gets id 1 only if the table has never held a
    /// row, because AUTOINCREMENT does not reuse ids. updateTarih overwrites this date later.
    /// </summary>
    public string getAltinTarih() {
        IDbCommand dbcmdControlIfAltinEverEarned = getDbCommand();
        dbcmdControlIfAltinEverEarned.CommandText = "SELECT count(*) FROM RetentionGold WHERE id = 1";
        if (Convert.ToInt32(dbcmdControlIfAltinEverEarned.ExecuteScalar()) == 0) {
            addGunlukAltin();
        }
        dbcmdControlIfAltinEverEarned.Dispose();
        string val;
        IDbCommand dbcmdGetAltinTarih = getDbCommand();
        dbcmdGetAltinTarih.CommandText = "SELECT tarih FROM RetentionGold WHERE id = 1";
        IDataReader reader = dbcmdGetAltinTarih.ExecuteReader();
        val = (reader[0]).ToString();
        dbcmdGetAltinTarih.Dispose();
        reader.Dispose();
        reader.Close();
        return val;
    }

    /// <summary>
    /// Overwrites row 1's date with today's local date. If row 1 does not exist the UPDATE matches
    /// nothing, so getAltinTarih must seed it first.
    /// </summary>
    public void updateTarih() {
        DateTime currentDate = DateTime.Now;
        string now = currentDate.ToString("yyyy-MM-dd");
        IDbCommand dbcmdUpdateTarih = getDbCommand();
        dbcmdUpdateTarih.CommandText = "UPDATE RetentionGold SET tarih = '" + now + "' WHERE id = 1 ";
        dbcmdUpdateTarih.ExecuteNonQuery();
        dbcmdUpdateTarih.Dispose();
    }

    /// <summary>
    /// Reads the level from the language's own row. getUserSira gives -1 for a code outside its
    /// table, and no AUTOINCREMENT row has that id.
    /// </summary>
    public int getUserLevel(string language) {
        int val = 0;
        int sira = getUserSira(language);
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT level FROM User WHERE id = " + sira;
        IDataReader reader = dbcmd.ExecuteReader();
        val = int.Parse((reader[0]).ToString());
            dbcmd.Dispose();
            reader.Dispose();
            reader.Close();
        return val;
    }

    /// <summary>
    /// Coin balances are kept per language row, so each language has its own count except where
    /// updateUserCoinforIAP adds to all rows at once.
    /// </summary>
    public int getUserCoin(string language) {
        int val = 0;
        int sira = getUserSira(language);
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT coin FROM User WHERE id = " + sira;
        IDataReader reader = dbcmd.ExecuteReader();
        val = int.Parse((reader[0]).ToString());
            dbcmd.Dispose();
            reader.Dispose();
            reader.Close();
        return val;
    }
    /// <summary>
    /// Free searches are also counted per language row, located the same way as the level.
    /// </summary>
    public int getUserFreeSearch(string language) {
        int val = 0;
        IDbCommand dbcmd = getDbCommand();
        int sira = getUserSira(language);
        dbcmd.CommandText = "SELECT free_search FROM User WHERE id = " + sira;
        IDataReader reader = dbcmd.ExecuteReader();
        val = int.Parse((reader[0]).ToString());
            dbcmd.Dispose();
            reader.Dispose();
            reader.Close();
        return val;
    }
    /// <summary>
    /// Free shuffles per language row, read through the id from getUserSira.
    /// </summary>
    public int getUserFreeShuffle(string language) {
        int val = 0;
        int sira = getUserSira(language);
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT free_shuffle FROM User WHERE id = " + sira;
        IDataReader reader = dbcmd.ExecuteReader();
        val = int.Parse((reader[0]).ToString());
            dbcmd.Dispose();
            reader.Dispose();
            reader.Close();
        return val;
    }
    /// <summary>
    /// Reads the bucket word count for the language's row. updateUserBucket adds to it, and
    /// updateUserBucketforRemainder and resetUserBucket set it directly.
    /// </summary>
    public int getUserBucket(string language) {
        int val = 0;
        int sira = getUserSira(language);
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT bucket FROM User WHERE id = " + sira;
        IDataReader reader = dbcmd.ExecuteReader();
        val = int.Parse((reader[0]).ToString());
        dbcmd.Dispose();
        reader.Dispose();
        reader.Close();
        return val;
    }

    /// <summary>
    /// Global flags such as premium are read from row 1 whatever the current language.
    /// </summary>
    public int getPurchasePremium() {
        int val = 0;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT premium FROM User WHERE id = 1";
        IDataReader reader = dbcmd.ExecuteReader();
        val = int.Parse((reader[0]).ToString());
        dbcmd.Dispose();
        reader.Dispose();
        reader.Close();
        return val;
    }
    /// <summary>
    /// Returns the rate-us flag from row 1, which addRateUs sets to 1.
    /// </summary>
    public int getRateUs() {
        int val = 0;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT rateus FROM User WHERE id = 1";
        IDataReader reader = dbcmd.ExecuteReader();
        val = int.Parse((reader[0]).ToString());
        dbcmd.Dispose();
        reader.Dispose();
        reader.Close();
        return val;
    }
    /// <summary>
    /// Returns the sound flag from row 1. addUser starts it at 1 and updateUserSound toggles it.
    /// </summary>
    public int getUserSound() {
        int val = 0;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT sound FROM User WHERE id = 1";
        IDataReader reader = dbcmd.ExecuteReader();
        val = int.Parse((reader[0]).ToString());
            dbcmd.Dispose();
            reader.Dispose();
            reader.Close();
        return val;
    }
    /// <summary>
    /// Returns the music flag from row 1, toggled by updateUserMusic.
    /// </summary>
    public int getUserMusic() {
        int val = 0;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT music FROM User WHERE id = 1";
        IDataReader reader = dbcmd.ExecuteReader();
        val = int.Parse((reader[0]).ToString());
            dbcmd.Dispose();
            reader.Dispose();
            reader.Close();
        return val;
    }

    /// <summary>
    /// Returns the notification flag from row 1, toggled by updateUserNotification.
    /// </summary>
    public int getUserNotification() {
        int val = 0;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT notification FROM User WHERE id = 1";
        IDataReader reader = dbcmd.ExecuteReader();
        val = int.Parse((reader[0]).ToString());
            dbcmd.Dispose();
            reader.Dispose();
            reader.Close();
        return val;
    }
    /// <summary>
    /// Row 1's language column holds the current language written by updateUserLanguage, not the
    /// language whose progress the row holds.
    /// </summary>
    public string getUserLanguage() {
        string val;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT language FROM User WHERE id = 1";
        IDataReader reader = dbcmd.ExecuteReader();
        val = (reader[0]).ToString();
        dbcmd.Dispose();
        reader.Dispose();
        reader.Close();
        return val;
    }


    /// <summary>
    /// Counts User rows by stepping through a full SELECT. With row 1 plus the 37 rows inserted by
    /// updateUserLanguage, the count is 38.
    /// </summary>
    public int getUserCount() {
        int val = 0;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT * FROM User";
        IDataReader reader = dbcmd.ExecuteReader();
        while (reader.Read()) {
            val++;
        }
        dbcmd.Dispose();
        reader.Dispose();
        reader.Close();
        return val;
    }

    /// <summary>
    /// Lists the solved day numbers for a language. checkNewMonth clears them when the stored month
    /// or year no longer matches the clock.
    /// </summary>
    public List<int> getDailyPuzzleDayList(string language) {
        List<int> list = new List<int>();
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT gun FROM DailyPuzzle WHERE language = @language";
        addParameter(dbcmd, "@language", language);
        IDataReader reader = dbcmd.ExecuteReader();
            while (reader.Read()) {
                list.Add(int.Parse((reader[0]).ToString()));
            }
        dbcmd.Dispose();
        reader.Dispose();
        reader.Close();
        return list;
    }
    /// <summary>
    /// Returns {month, year} from one DailyPuzzle row of the language, or {0, 0} when the language
    /// has no rows. LIMIT 1 means the loop runs at most once.
    /// </summary>
    public int[] getDailyPuzzleMonthYear(string language) {
        int[] val = new int[2];
        val[0] = 0;
        val[1] = 0;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "SELECT * FROM DailyPuzzle WHERE language = @language LIMIT 1";
        addParameter(dbcmd, "@language", language);
        IDataReader reader = dbcmd.ExecuteReader();
            while (reader.Read()) {
                // Index 2 is ay and index 3 is yil, following the table's column order: id, gun,
                // ay, yil, language.
                val[0] = int.Parse((reader[2]).ToString());
                val[1] = int.Parse((reader[3]).ToString());
            }
        dbcmd.Dispose();
        reader.Dispose();
        reader.Close();
        return val;
    }
    
    /// <summary>
    /// Raises the language's level by one by reading it and writing back the sum, so level 4
    /// becomes 5.
    /// </summary>
    public void updateUserLevel(string language) {
        int sira = getUserSira(language);
        int level = getUserLevel(language) + 1;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "UPDATE User SET level = " + level + " WHERE id = " + sira;
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }

    /// <summary>
    /// Adds to the language's balance by reading it, then writing the sum. A negative coin
    /// subtracts, so 100 with -30 gives 70.
    /// </summary>
    public void updateUserCoin(int coin,string language) {
        int sira = getUserSira(language);
        int coinCount = getUserCoin(language) + coin;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "UPDATE User SET coin = " + coinCount + " WHERE id = " + sira;
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }
    /// <summary>
    /// There is no WHERE clause, so the amount is added to every User row, which means every
    /// language's balance.
    /// </summary>
    public void updateUserCoinforIAP(int coin) {
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "UPDATE User SET coin = coin + " + coin;
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }
    
    /// <summary>
    /// Reads the language's free searches, then writes back the sum, so 3 with an amount of 2 gives
    /// 5.
    /// </summary>
    public void updateUserFreeSearch(int amount, string language) {
        int sira = getUserSira(language);
        int freeSearchCount = getUserFreeSearch(language) + amount;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "UPDATE User SET free_search = " + freeSearchCount + " WHERE id = " + sira;
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }
    /// <summary>
    /// Same read-then-write pattern for free shuffles on the language's row.
    /// </summary>
    public void updateUserFreeShuffle(int amount, string language) {
        int sira = getUserSira(language);
        int amount_val = getUserFreeShuffle(language) + amount;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "UPDATE User SET free_shuffle = " + amount_val + " WHERE id = " + sira;
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }
    /// <summary>
    /// There is no WHERE clause, so every language row gets the extra free searches.
    /// </summary>
    public void updateUserFreeSearchIAP(int amount) {
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "UPDATE User SET free_search = free_search+" + amount;
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }
    /// <summary>
    /// There is no WHERE clause, so every language row gets the extra free shuffles.
    /// </summary>
    public void updateUserFreeShuffleIAP(int amount) {
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "UPDATE User SET free_shuffle = free_shuffle+" + amount;
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }
    
    /// <summary>
    /// Adds wordcount to the language's bucket, so 4 plus 3 gives 7.
    /// </summary>
    public void updateUserBucket(string language,int wordcount) {
        int sira = getUserSira(language);
        int count = getUserBucket(language) + wordcount;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "UPDATE User SET bucket = " + count + " WHERE id = " + sira;
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }
    /// <summary>
    /// Sets the bucket to wordcount outright instead of adding to it.
    /// </summary>
    public void updateUserBucketforRemainder(string language,int wordcount) {
        int sira = getUserSira(language);
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "UPDATE User SET bucket = " + wordcount + " WHERE id = " + sira;
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }
    /// <summary>
    /// Clears a language's solved days when they belong to a different month or year than now. With
    /// no rows, getDailyPuzzleMonthYear returns {0, 0}, which never matches the current month, so
    /// the DELETE runs and removes nothing. Rows stored for month 3 with the clock in month 4 are
    /// all deleted.
    /// </summary>
    public void checkNewMonth(string language){
        DateTime currentDate = DateTime.Now;
        int ay = currentDate.Month;
        int yil = currentDate.Year;
        int[] holder = getDailyPuzzleMonthYear(language);
        // Only the first row's month and year are compared, and a mismatch in either triggers the
        // delete.
        if(holder[0] != ay||holder[1] != yil){
            IDbCommand dbcmd = getDbCommand();
            dbcmd.CommandText = "DELETE FROM DailyPuzzle WHERE language = @language";
            addParameter(dbcmd, "@language", language);
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }
    }
    /// <summary>
    /// Sets the language's bucket to 0, the same result as updateUserBucketforRemainder with a
    /// wordcount of 0.
    /// </summary>
    public void resetUserBucket(string language) {
        int sira = getUserSira(language);
        int wordcount = 0;
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "UPDATE User SET bucket = " + wordcount + " WHERE id = " + sira;
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }


    /// <summary>
    /// Resets only the language's progress: level goes back to 1, free searches to 5 and free
    /// shuffles to 3. Coins, bucket, free hints and the flags keep their values.
    /// </summary>
    public void resetTables(string language){
        int sira = getUserSira(language);
        IDbCommand dbcmd = getDbCommand();
        dbcmd.CommandText = "UPDATE User SET level = " + 1 + " , free_search = " + 5 + " , free_shuffle = "+ 3 + " WHERE id = " + sira;
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }

    /// <summary>
    /// Switches the current language, first creating the per-language rows when the chosen language
    /// has none. The 37 inserts follow getUserSira's order from af to zh, so with only row 1
    /// present they get ids 2 to 38, and "en" lands on id 9. "tr" triggers no inserts because its
    /// progress lives in row 1.
    /// </summary>
    public void updateUserLanguage(string language) {
        //userin varsa dil kontrolu 
        IDbCommand dbcmdCheckLanguage = getDbCommand();
        dbcmdCheckLanguage.CommandText = "SELECT count(*) FROM User WHERE language = @language";
        addParameter(dbcmdCheckLanguage, "@language", language);
        // Once the rows exist, every listed language counts at least 1, so later calls skip the
        // inserts.
        if (Convert.ToInt32(dbcmdCheckLanguage.ExecuteScalar()) == 0) {
            if (!language.Equals("tr")) {
                addUser("af");
                addUser("ar");
                addUser("bg");
                addUser("cs");
                addUser("da");
                addUser("de");
                addUser("el");
                addUser("en");
                addUser("es");
                addUser("fa");
                addUser("fi");
                addUser("fr");
                addUser("he");
                addUser("hu");
                addUser("id");
                addUser("it");
                addUser("ja");
                addUser("ko");
                addUser("ky");
                addUser("lt");
                addUser("lv");
                addUser("mk");
                addUser("ms");
                addUser("nl");
                addUser("no");
                addUser("pl");
                addUser("pt");
                addUser("ro");
                addUser("ru");
                addUser("sk");
                addUser("sl");
                addUser("sr");
                addUser("sv");
                addUser("th");
                addUser("uk");
                addUser("vi");
                addUser("zh");
            }
        }
        dbcmdCheckLanguage.Dispose();
        // kullanıcının dil guncellemesi
        IDbCommand dbcmdUpdateLanguage = getDbCommand();
        // This update runs on every call, so row 1's language column follows the latest choice
        // even when no rows were added.
        dbcmdUpdateLanguage.CommandText = "UPDATE User SET language = @language WHERE id = 1 ";
        addParameter(dbcmdUpdateLanguage, "@language", language);
        dbcmdUpdateLanguage.ExecuteNonQuery();
        dbcmdUpdateLanguage.Dispose();
    }

    /// <summary>
    /// Flips the stored flag: 1 becomes 0, and any other value becomes 1.
    /// </summary>
    public void updateUserSound() {
        int getSound = 0;
        if (getUserSound() == 1)
            getSound = 0;
        else
            getSound = 1;
        IDbCommand dbcmdUpdate = getDbCommand();
        dbcmdUpdate.CommandText = "UPDATE User SET sound = " + getSound + " WHERE id = 1 ";
        dbcmdUpdate.ExecuteNonQuery();
        dbcmdUpdate.Dispose();
    }

    /// <summary>
    /// Toggles music on row 1 the same way: 1 becomes 0, anything else becomes 1.
    /// </summary>
    public void updateUserMusic() {
        int getMusic = 0;
        if (getUserMusic() == 1)
            getMusic = 0;
        else
            getMusic = 1;
        IDbCommand dbcmdUpdate = getDbCommand();
        dbcmdUpdate.CommandText = "UPDATE User SET music = " + getMusic + " WHERE id = 1 ";
        dbcmdUpdate.ExecuteNonQuery();
        dbcmdUpdate.Dispose();
    }

    /// <summary>
    /// Toggles notifications on row 1 the same way as sound and music.
    /// </summary>
    public void updateUserNotification() {
        int getNotification = 0;
        if (getUserNotification() == 1)
            getNotification = 0;
        else
            getNotification = 1;
        IDbCommand dbcmdUpdate = getDbCommand();
        dbcmdUpdate.CommandText = "UPDATE User SET notification = " + getNotification + " WHERE id = 1 ";
        dbcmdUpdate.ExecuteNonQuery();
        dbcmdUpdate.Dispose();
    }

    /// <summary>
    /// Maps a language code to its User row id. "tr" is 1, and the other 37 codes take 2 to 38 in
    /// the order updateUserLanguage inserts them. Any other code, null included, falls through to
    /// -1, which matches no row.
    /// </summary>
    public int getUserSira(string language){
        int sira = -1;
        switch (language) {
            case "tr":
                sira = 1;
                break;
            case "af":
                sira = 2;
                break;
            case "ar":
                sira = 3;
                break;
            case "bg":
                sira = 4;
                break;
            case "cs":
                sira = 5;
                break;
            case "da":
                sira = 6;
                break;
            case "de":
                sira = 7;
                break;
            case "el":
                sira = 8;
                break;
            case "en":
                sira = 9;
                break;
            case "es":
                sira = 10;
                break;
            case "fa":
                sira = 11;
                break;
            case "fi":
                sira = 12;
                break;
            case "fr":
                sira = 13;
                break;
            case "he":
                sira = 14;
                break;
            case "hu":
                sira = 15;
                break;
            case "id":
                sira = 16;
                break;
            case "it":
                sira = 17;
                break;
            case "ja":
                sira = 18;
                break;
            case "ko":
                sira = 19;
                break;
            case "ky":
                sira = 20;
                break;
            case "lt":
                sira = 21;
                break;
            case "lv":
                sira = 22;
                break;
            case "mk":
                sira = 23;
                break;
            case "ms":
                sira = 24;
                break;
            case "nl":
                sira = 25;
                break;
            case "no":
                sira = 26;
                break;
            case "pl":
                sira = 27;
                break;
            case "pt":
                sira = 28;
                break;
            case "ro":
                sira = 29;
                break;
            case "ru":
                sira = 30;
                break;
            case "sk":
                sira = 31;
                break;
            case "sl":
                sira = 32;
                break;
            case "sr":
                sira = 33;
                break;
            case "sv":
                sira = 34;
                break;
            case "th":
                sira = 35;
                break;
            case "uk":
                sira = 36;
                break;
            case "vi":
                sira = 37;
                break;
            case "zh":
                sira = 38;
                break;
        }
        return sira;
    }

}
