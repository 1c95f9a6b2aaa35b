/*
 * Wraps an MS SQL Server connection for the service. SQL keeps a queue of pending insert commands
 * and forwards open, close, select and insert calls to the SQL_ms instance it creates in its
 * constructor. SQL_ms builds its connection string from the parameter object, opens the connection
 * with a count query on the chosen table, runs commands, and appends status and error messages to
 * a shared message list. A failing select or updateInsert closes the connection, so open must be
 * called again before later commands can run. The bErrorLogged flag keeps repeated failures from
 * flooding that list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;


namespace MCUService
{
    public class SQL
    {
        object server;
        DB_Server_Parameter pars;              // SQL-Server Parameter: für MSSQL erforderlich
        public List<KeyValuePair<string, object[]>> todoInserts = new List<KeyValuePair<string, object[]>>();
        #region constructor und properties

        public SQL(DB_Server_Parameter pars, List<C_msg> messageOut)
        {
            this.pars = pars;
            // The field is typed object, and every member below casts it back to SQL_ms.
            // messageOut is handed through, so connection and SQL errors end up in the caller's
            // list.
            server = new SQL_ms(pars, messageOut);
        }
        public bool connected
        {
            get
            {
                return ((SQL_ms)server).connected;
            }
        }

        public string tableName
        {
            get
            {
                return ((SQL_ms)server).tableName;
            }
        }
        #endregion
        public bool open(string tablename, out int row_count)
        {
            return ((SQL_ms)server).open(tablename, out row_count);
        }
        public void close()
        {
            ((SQL_ms)server).close();
        }
        /// <summary>
        /// Sends at most one queued command per call, oldest first, so the caller must call it
        /// repeatedly to drain the queue. It does nothing while disconnected or when the queue is
        /// empty.
        /// </summary>
        public void insertListItem()
        {
            if (!connected) return;
            lock (todoInserts)
            { // schreibt einzelne SQL-Kommandos
                if (todoInserts.Count == 0)
                    return;
                // The entry stays queued when updateInsert fails (it returns -1, or closes the
                // connection on an error), so a failed insert is retried.
                if (updateInsert(todoInserts[0].Key, todoInserts[0].Value) < 0 || !connected)
                    return;
                // Reached only when the insert did not return -1 and the connection is still open.
                // The entry is therefore dropped only after an apparent success.
                todoInserts.RemoveAt(0);
            }
        }

        public int delete(string sql_string)
        {
            return 0;
        }
        public int updateInsert(string sql_string, object[] parameters = null)
        {
            // For MYSQL the command is not sent and 0 is returned. insertListItem counts that as
            // success and removes the entry.
            if (pars.serverTyp == DATABASETYPE.MYSQL)
                return 0;
            return ((SQL_ms)server).updateInsert(sql_string, parameters);
        }
        /// <summary>
        /// With single true the result is the first cell of the first row, or null if there is
        /// none. Otherwise rows are loaded into dt and their count is returned.
        /// </summary>
        public object select(string sql_string, DataTable dt, bool single = false)
        {
            return ((SQL_ms)server).select(sql_string, dt, single);
        }
    }

    public class SQL_ms
    { /* Kommunikation über MS-SQL 
        * open() stellt Verbindung her, select() liest Daten, updateInsert() fügt Daten hinzu
        */
        private System.Data.SqlClient.SqlConnection connection { get; set; } = null;             // SQL-Verbindung
        private DB_Server_Parameter pars; // SQL-Server Parameter: für MSSQL erforderlich
        private List<C_msg> msgs;   // Zwischenspeicher für Ereignisse
        /// <summary>
        /// Set by any failed open or select, and by close. It is cleared only by a successful open.
        /// </summary>
        private bool bErrorLogged = false;  // damit Fehler nur einmal gemeldet werden und nicht jedes mal

        public String tableName;

        public bool connected // Verbindungsstatus öffentlich
        {
            get
            {
                return connection.State == System.Data.ConnectionState.Open;
            }

        }

        public SQL_ms(DB_Server_Parameter pars, List<C_msg> msgs)
        {   // Konstruktor
            this.msgs = msgs;       // messages ausführlich
            this.pars = pars;       // SQL-Server Parameter
            // The host and port become one "tcp:host, port" server entry. The database name and
            // the SQL login come from pars as well.
            String conn = String.Format("server=tcp:{0}, {1};Initial Catalog={2};Persist Security Info=True;User ID={3};Password={4}",
            pars.ip, pars.port, pars.dbName, pars.user, pars.password);
            connection = new System.Data.SqlClient.SqlConnection(conn);
        }

        public bool open(string tableName, out int row_count)
        { // Connection herstellen und Datenbank festmachen
            row_count = 0;
            this.tableName = tableName;
            // Skipped after a failure or a close, so a retry loop does not repeat the connecting
            // message.
            if (!bErrorLogged)
                msgs.Add(new C_msg("msg_5001", // Verbinde zu MS SQL
                new object[] { "MS SQL " + pars.ip.ToString() + " " + pars.port.ToString() }, EventLogEntryType.Information, 2008));
            try
            {
                connection.Open();
                // The count query proves the table is readable and also supplies row_count. If
                // select fails it returns null, and the int cast then throws into the catch below.
                row_count = (int)select("select count(*) from " + tableName, null, true); // Testabfrage
                msgs.Add(new C_msg("msg_5002", // MS SQL verbunden
                    new object[] { pars.ip, pars.port, row_count }, EventLogEntryType.Warning, 2009));
                // Cleared here so that later failures are reported again.
                bErrorLogged = false;
            }
            catch (Exception e)
            {
                if (!bErrorLogged)
                    msgs.Add(new C_msg("msg_5003", // MS SQL beim verbinden
                        new object[] { pars.ip, pars.port, e.Message }, EventLogEntryType.Error, 2011));
                bErrorLogged = true;
            }
            // Returns the actual connection state, which is false after any failure above.
            return connected;
        }
        public void close()
        { // Verbindung trennen
            try
            {
                // Setting the flag here also mutes the next open's connecting and failure
                // messages, as well as the error messages from select and delete.
                bErrorLogged = true;
                if (connected) connection.Close();
            }
            catch (Exception e)
            {
                msgs.Add(new C_msg("msg_5004", // MS SQL beim schliessen der Verbindung
                    new object[] { pars.ip, pars.port, e.Message }, EventLogEntryType.Error, 2012));
            }

        }
        public int delete(string sql_string)
        {
            int rowAffeced = 0;
            try
            {
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(sql_string, connection);
                // A closed connection is not reopened; the method returns -1 and sends nothing.
                if (command.Connection.State == System.Data.ConnectionState.Closed)
                    if (!connected)
                        return -1;
                rowAffeced = command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                if (!bErrorLogged)
                {
                    msgs.Add(new C_msg("msg_0000", // SQL-Fehler
                        new object[] { e.Message }, EventLogEntryType.Error, 2010));
                }
                rowAffeced = -1;
            }
            finally
            {
                // Printed on every path, with -1 when the command failed.
                Console.WriteLine(String.Format("SQL-String: {0}\nZeilen betroffen: {1}", sql_string, rowAffeced));
            }
            return rowAffeced;
        }
        public int updateInsert(string sql_string, object[] parameters = null)
        {
            int rowAffeced = 0;
          
            try
            {
                {
                    System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(sql_string, connection);
                    if (command.Connection.State == System.Data.ConnectionState.Closed)
                        if (!connected)
                            return -1;
                    if (parameters != null) for (int i = 0; i < parameters.Length; i++)
                        {
                            // Values are bound by position: parameters[0] becomes @binary0, so the
                            // SQL text must use these names.
                            command.Parameters.AddWithValue("@binary" + i.ToString(), parameters[i]);
                        }
                    rowAffeced = command.ExecuteNonQuery();

                    // The finally block still runs after this return and prints the affected row
                    // count.
                    return rowAffeced;
                }
            }
            catch (Exception e)
            {
                msgs.Add(new C_msg("msg_0000",
                    new object[] { e.Message }, EventLogEntryType.Error, 2013));
                // This error is always logged, whatever bErrorLogged says. The method then returns
                // 0, and the closed connection is what makes insertListItem keep the entry.
                close();
            }
            finally
            {
                Console.WriteLine(String.Format("SQL-String: {0}\nZeilen betroffen: {1}", sql_string, rowAffeced));
            }
            return rowAffeced;
        }
        public object select(string sql_string, System.Data.DataTable dt, bool single = false)
        {
            object returnValue = null;
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(sql_string, connection);
            if (command.Connection.State == System.Data.ConnectionState.Closed)
                if (!connected)
                    return null;
            System.Data.SqlClient.SqlDataReader reader = null;

            try
            {
                // Only the first result set is requested here.
                if (single) // die erste Zelle genügt
                {
                    reader = command.ExecuteReader(System.Data.CommandBehavior.SingleResult);
                    if (reader.Read())
                        returnValue = reader[0];
                }
                else
                {
                    reader = command.ExecuteReader();
                    // dt must not be null in this mode; a null dt throws into the catch, which
                    // closes the connection. Load merges rows into dt, so the count includes any
                    // rows dt already held.
                    dt.Load(reader);
                    returnValue = dt.Rows.Count;
                }
            }
            catch (Exception e)
            {
                //broken pipe kommt hier sehr häufig
                if (!bErrorLogged)
                {
                    msgs.Add(new C_msg("msg_0000",
                        new object[] { e.Message }, EventLogEntryType.Error, 2014));
                }
                // Any select error drops the connection, and its later errors stay silent until an
                // open succeeds.
                close();
                bErrorLogged = true;
            }
            finally
            {
                // The reader is closed here so the same connection can run the next command.
                if (reader != null)
                    reader.Close();
                Console.WriteLine(string.Format("SQL-String: {0}\n", sql_string));
            }
            return returnValue;
        }
    }
}
