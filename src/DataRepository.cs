/*
 * Keeps the app's master password, font choice, links, accounts and websites in four tables and
 * hands them to the screens as DataTables. Each public method reaches one of two private helpers:
 * Query, which loads rows and may add a filter on id, or Execute, which binds its values by
 * position as @p0, @p1 … before running the statement. FirstRun has to come before the other reads
 * and writes, since they expect its tables and its single settings row. That row keeps a NULL
 * password until AddEntry runs, and IsFirstRun and LoginCheck test for this.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace Activities
{
    /// <summary>
    /// The app's data: one SQLite file in the app's private folder. Each call opens and closes its own
    /// connection. Every text value is stored encrypted with CommonUtilities.EncryptString and the screens
    /// decrypt it; ids and the font id stay plain. An empty id argument means all rows.
    /// </summary>
    class DataRepository
    {
        /// <summary>
        /// Supplies EncryptString both for Execute's string parameters and for LoginCheck's
        /// comparison.
        /// </summary>
        CommonUtilities utilities = new CommonUtilities();

        /// <summary>
        /// Built anew on each read from the Personal special folder; Open uses it for every
        /// connection, so all methods share this one file.
        /// </summary>
        public string DatabasePath
        {
            get { return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "passwords.db"); }
        }

        public void FirstRun()
        {
            // Can run again without changing anything: every CREATE has IF NOT EXISTS, and the
            // INSERT adds the settings row only while that table is empty, so settings keeps one
            // row whose NULL password means no master password is set. The five statements go
            // through Execute as one command text with no values to bind.
            Execute("CREATE TABLE IF NOT EXISTS settings (password TEXT, font INTEGER);" +
                "CREATE TABLE IF NOT EXISTS links (id INTEGER PRIMARY KEY AUTOINCREMENT, service TEXT, link TEXT, comments TEXT, ids TEXT);" +
                "CREATE TABLE IF NOT EXISTS records (id INTEGER PRIMARY KEY AUTOINCREMENT, service TEXT, segpin TEXT, username TEXT, " +
                "email TEXT, password TEXT, questions TEXT, answers TEXT, comments TEXT, ids TEXT);" +
                "CREATE TABLE IF NOT EXISTS websites (Id INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT, Ziel TEXT, user TEXT, password TEXT, notiz TEXT);" +
                "INSERT INTO settings (password, font) SELECT NULL, 0 WHERE NOT EXISTS (SELECT 1 FROM settings)");
        }

        // Login and settings

        public bool IsFirstRun()
        {
            // The SQL already has its own WHERE, so the id must be empty here; a non-empty id
            // would make Query append a second WHERE.
            return Query("SELECT password FROM settings WHERE password IS NOT NULL", "").Rows.Count == 0;
        }

        /// <summary>True when the text is the stored master password; while none is stored, the empty text.</summary>
        public bool LoginCheck(string password)
        {
            DataTable table = Query("SELECT password FROM settings WHERE password IS NOT NULL", "");
            // No password stored yet: only an empty typed password is accepted, so "" gives true
            // and "abc" gives false.
            if (table.Rows.Count == 0)
                return password == "";
            // The stored value went through EncryptString in Execute, so the typed text is
            // encrypted the same way before comparing; this matches only when EncryptString gives
            // the same output for the same input. Rows[0] is the single settings row.
            return table.Rows[0]["password"].ToString() == utilities.EncryptString(password);
        }

        public void AddEntry(string password)
        {
            // Updates every settings row, which after FirstRun is one row. Execute encrypts the
            // password because it is a string, and LoginCheck compares against that stored form.
            Execute("UPDATE settings SET password = @p0", password);
        }

        public int getFont()
        {
            // Reads the first settings row, so it needs FirstRun to have run. The font was bound
            // as an int, so Execute left it unencrypted and it converts directly; it is 0 until
            // SaveFontSetting changes it.
            return Convert.ToInt32(Query("SELECT font FROM settings", "").Rows[0]["font"]);
        }

        public void SaveFontSetting(int font)
        {
            Execute("UPDATE settings SET font = @p0", font);
        }

        // Links

        public DataTable GetCardList(string id)
        {
            // With an empty id this returns every link; with "3" it returns only the link whose id
            // is 3. The service text comes back still encrypted, under the name Title.
            return Query("SELECT id, service AS Title FROM links", id);
        }

        public DataTable GetRecord(string id)
        {
            // Renames the links columns, so a link's address is read as mUsername, its comments as
            // mPassword and its ids as mNotes.
            return Query("SELECT service AS mTitle, link AS mUsername, comments AS mPassword, ids AS mNotes FROM links", id);
        }

        public DataTable SelectLinkDataWhere(string id)
        {
            return Query("SELECT * FROM links", id);
        }

        public void InsertLinkData(string service, string link, string comments, string ids)
        {
            Execute("INSERT INTO links (service, link, comments, ids) VALUES (@p0, @p1, @p2, @p3)", service, link, comments, ids);
        }

        public void UpdateLinkData(string id, string service, string link, string comments, string ids)
        {
            // The id is parsed to a long so Execute binds it as a number; left as a string, it
            // would be encrypted and would match no row. A non-numeric id makes long.Parse throw
            // before anything is written.
            Execute("UPDATE links SET service = @p1, link = @p2, comments = @p3, ids = @p4 WHERE id = @p0", long.Parse(id), service, link, comments, ids);
        }

        public void DeleteCard(int id)
        {
            // The int id is bound as a plain number, not encrypted.
            Execute("DELETE FROM links WHERE id = @p0", id);
        }

        // Accounts: RecordListActivity and RecordListActivity2 keep theirs in one table.

        /// <summary>Gives the column names that both account lists and their screens read.</summary>
        public DataTable GetRecords(string id)
        {
            // Only service, username, password and comments are listed. The other columns that
            // InsertData fills (segpin, email, questions, answers, ids) are not read here.
            return Query("SELECT id, id AS userid, service AS Title, service AS site, username, username AS login, " +
                "password, password AS week, comments AS notiz FROM records", id);
        }

        public DataTable searchRecords(string id)
        {
            // Returns the same rows and columns as GetRecords for the same argument, which is
            // matched against id.
            return GetRecords(id);
        }

        public DataTable SelectDataWhere(string id)
        {
            return Query("SELECT * FROM records", id);
        }

        public DataTable getCard(string id)
        {
            // Maps all nine stored fields of a record onto other names; for example, segpin is
            // read as ExpiryDates, email as URL and answers as GroupName.
            return Query("SELECT service AS Title, segpin AS ExpiryDates, username AS UserName, password AS Password, email AS URL, " +
                "questions AS SecurityQuestions, comments AS Memo, answers AS GroupName, ids AS Starred FROM records", id);
        }

        public void addAccount(string title, string login, string password, string other)
        {
            // Fills only four columns. Segpin, email, questions, answers and ids stay NULL, and
            // getCard reads them back as DBNull.
            Execute("INSERT INTO records (service, username, password, comments) VALUES (@p0, @p1, @p2, @p3)", title, login, password, other);
        }

        public void updateAccount(string id, string title, string login, string password, string other)
        {
            // As in UpdateLinkData, the id becomes a long so that it is bound as a number and not
            // encrypted.
            Execute("UPDATE records SET service = @p1, username = @p2, password = @p3, comments = @p4 WHERE id = @p0",
                long.Parse(id), title, login, password, other);
        }

        public void InsertData(string service, string segpin, string username, string email, string password, string questions,
            string answers, string comments, string ids)
        {
            // @p0 to @p8 follow the parameter order; all nine values are strings, so Execute
            // encrypts each one.
            Execute("INSERT INTO records (service, segpin, username, email, password, questions, answers, comments, ids) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)", service, segpin, username, email, password, questions, answers, comments, ids);
        }

        public void UpdateData(string id, string service, string segpin, string username, string email, string password, string questions,
            string answers, string comments, string ids)
        {
            // The id is bound as @p0 and parsed to a long, so it stays unencrypted while the nine
            // text fields are encrypted.
            Execute("UPDATE records SET service = @p1, segpin = @p2, username = @p3, email = @p4, password = @p5, questions = @p6, " +
                "answers = @p7, comments = @p8, ids = @p9 WHERE id = @p0",
                long.Parse(id), service, segpin, username, email, password, questions, answers, comments, ids);
        }

        public void DeleteRecord(int id)
        {
            Execute("DELETE FROM records WHERE id = @p0", id);
        }

        // Websites

        public DataTable SELECT(string id)
        {
            // Query appends "WHERE id = @id" here too. The key column is declared Id, and SQLite
            // matches it because column names ignore case.
            return Query("SELECT * FROM websites", id);
        }

        public DataTable searchRecordsExtended(string id)
        {
            return SELECT(id);
        }

        public void addExtendedAccount(string title, string target, string user, string password, string notes)
        {
            // The target is stored in the column Ziel and the notes in notiz.
            Execute("INSERT INTO websites (Title, Ziel, user, password, notiz) VALUES (@p0, @p1, @p2, @p3, @p4)", title, target, user, password, notes);
        }

        public void updateExtendedAccount(string id, string title, string target, string user, string password, string notes)
        {
            // The id is parsed to a long as in the other updates, so it is matched as a number
            // against the key Id.
            Execute("UPDATE websites SET Title = @p1, Ziel = @p2, user = @p3, password = @p4, notiz = @p5 WHERE Id = @p0",
                long.Parse(id), title, target, user, password, notes);
        }

        public void DELETE(int id)
        {
            Execute("DELETE FROM websites WHERE Id = @p0", id);
        }

        SqliteConnection Open()
        {
            // Opens a new connection on each call; the caller's using statement closes it, so no
            // connection outlives one query or statement.
            SqliteConnection connection = new SqliteConnection("Data Source=" + DatabasePath);
            connection.Open();
            return connection;
        }

        DataTable Query(string sql, string id)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                // A null id also leaves the SQL unchanged. Otherwise the SQL must not already
                // contain a WHERE, since one is appended. The id is bound as plain text, and
                // SQLite converts it to a number when it compares it with the INTEGER key, so "3"
                // finds row 3.
                if (!string.IsNullOrEmpty(id))
                {
                    command.CommandText += " WHERE id = @id";
                    command.Parameters.AddWithValue("@id", id);
                }
                DataTable table = new DataTable();
                // DataTable.Load copies all rows while the reader is open, so the table is still
                // usable after the connection closes.
                using (IDataReader reader = command.ExecuteReader())
                    table.Load(reader);
                return table;
            }
        }

        /// <summary>Runs the statement with the values as @p0, @p1 …; texts are stored encrypted.</summary>
        void Execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                // Each value becomes @p followed by its index. Any string, an empty one included,
                // is replaced by EncryptString's output; other values, such as a long id or an int
                // font, are bound as they are. For example, UpdateLinkData("7", …) binds @p0 to
                // the number 7 and encrypts @p1 through @p4.
                for (int i = 0; i < values.Length; i++)
                {
                    string text = values[i] as string;
                    command.Parameters.AddWithValue("@p" + i, text != null ? utilities.EncryptString(text) : values[i]);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
