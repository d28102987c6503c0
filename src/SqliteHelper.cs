using System.Data;
using Mono.Data.Sqlite;
using UnityEngine;

/// <summary>
/// Base of LogoDb: opens one SQLite file in the persistent data folder on construction and hands
/// out commands on that connection until close() is called.
/// </summary>
public class SqliteHelper {
    private const string database_name = "game.db";

    private IDbConnection db_connection;

    public SqliteHelper() {
        db_connection = new SqliteConnection("URI=file:" + Application.persistentDataPath + "/" + database_name);
        db_connection.Open();
    }

    public IDbCommand getDbCommand() {
        return db_connection.CreateCommand();
    }

    public void close() {
        db_connection.Close();
    }
}
