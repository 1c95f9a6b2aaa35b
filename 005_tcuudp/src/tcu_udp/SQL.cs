/*
 * Wraps a SqlClient database connection for the rest of the program. SQL is a thin front end that
 * holds an SQL_ms, fills string.Format placeholders in statements, and forwards every call to it.
 * SQL_ms owns a single connection built from DB_Server_Parameter. It reports status and errors
 * into a shared message list, writes each statement and its timing to the console, and shows a
 * message box when a query fails. Callers construct an instance, call open with a table name, run
 * their statements, and then call close. The bErrorLogged flag keeps a run of failures from
 * flooding the message list until an open succeeds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DB_Server_Parameter = MCUService.DB_Server_Parameter;
using C_DB_msg = MCUService.C_msg;
using DATABASETYPE = MCUService.DATABASETYPE;

namespace tcu_udp
{
    public class SQL
    {
        /// <summary>
        /// Declared as object but always holds the SQL_ms created in the constructor, so every
        /// member casts it back.
        /// </summary>
        object server = null;
        DB_Server_Parameter pars;
        public List<KeyValuePair<string, object[]>> todoInserts = new List<KeyValuePair<string, object[]>>();

        public SQL(DB_Server_Parameter pars, List<C_DB_msg> messageOut)
        {
            this.pars = pars;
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

        public bool open(string tablename, out int row_count)
        {
            return ((SQL_ms)server).open(tablename, out row_count);
        }

        public void close()
        {
            ((SQL_ms)server).close();
        }

        /// <summary>
        /// delete a part of a sql statement
        /// uses the string.Format pattern
        /// </summary>
        public int delete(string sql_string, params object[] args)
        {
            // A caller can pass null explicitly to send the text unchanged; otherwise placeholders
            // are filled in, so "delete from T where id={0}" with 5 becomes "delete from T where
            // id=5".
            string s = args == null ? sql_string : string.Format(sql_string, args);
            return delete(s);
        }
        /// <summary>
        /// update a part of a sql statement
        /// uses the string.Format pattern
        /// </summary>
        public int updateInsert(string sql_string, params object[] args)
        {
            string s = args == null ? sql_string : string.Format(sql_string, args);
            // For the MYSQL server type nothing is executed and 0 rows are reported.
            if (pars.serverTyp == DATABASETYPE.MYSQL)
            {
                return 0;
            }

            return updateInsert(s);
        }

        public int delete(string sql_string)
        {
            return ((SQL_ms)server).delete(sql_string);
        }

        public int updateInsert(string sql_string)
        {
            return ((SQL_ms)server).updateInsert(sql_string);
        }

        /// <summary>
        /// select a part of a sql statement
        /// caller has to handle a terminating ;
        /// uses the string.Format pattern
        /// </summary>
        public object select(string sql_string, DataTable dt, params object[] args)
        {
            string s = args == null ? sql_string : string.Format(sql_string, args);
            return select(s, dt, false);
        }
        /// <summary>
        /// select a part of a sql statement
        /// caller has to handle a terminating ;
        /// uses the string.Format pattern
        /// </summary>
        public object selectSingle(string sql_string, params object[] args)
        {
            string s = args == null ? sql_string : string.Format(sql_string, args);
            // Returns the first column of the first row, or null when there is no row or the
            // connection is closed.
            return select(s, null, true);
        }
        /// <summary>
        /// select single value of a part of a sql statement
        /// caller has to handle a terminating ;
        /// uses the string.Format pattern
        /// </summary>
        public int selectCount(string sql_string, params object[] args)
        {
            string s = args == null ? sql_string : string.Format(sql_string, args);
            // A null result, such as from a closed connection, maps to -1. The cast needs the
            // value to be a boxed int, as count(*) returns, so select count(*) from T over 12 rows
            // gives 12.
            object ob = select(s, null, true);
            return ob == null ? -1 : (int)ob;
        }

        /// <summary>
        /// dt must be non-null whenever single is false, because the rows are loaded into it.
        /// </summary>
        public object select(string sql_string, DataTable dt, bool single = false)
        {
            return ((SQL_ms)server).select(sql_string, dt, single);
        }
    }

    public class SQL_ms
    {
        System.Data.SqlClient.SqlConnection connection;
        DB_Server_Parameter pars;
        List<C_DB_msg> msgs;
        bool bErrorLogged = false;
        /// <summary>
        /// Reflects the live state of the connection, so it turns false when the connection drops
        /// or is closed.
        /// </summary>
        public bool connected { get { return connection.State == ConnectionState.Open; } }

        public string tableName;

        public SQL_ms(DB_Server_Parameter pars, List<C_DB_msg> msgs)
        {
            this.msgs = msgs;
            this.pars = pars;
            // SqlClient takes the host and port as "ip, port" after tcp:. MultipleActiveResultSets
            // lets several readers stay open on the one connection.
            string con = string.Format("server=tcp:{0}, {1};Initial Catalog={2};Persist Security Info=True;User ID={3};Password={4};MultipleActiveResultSets=true",
                pars.ip, pars.port, pars.dbName, pars.user, pars.password);
            connection = new System.Data.SqlClient.SqlConnection(con);
        }

        public bool open(string tableName, out int row_count)
        {
            row_count = 0;
            this.tableName = tableName;
            // Skipped while an earlier failure or a close has set bErrorLogged, so a retry loop
            // does not repeat the connect notice.
            if (!bErrorLogged && msgs != null)
            {
                msgs.Add(new C_DB_msg("msg_5001", new object[] { "MS SQL " + pars.ip.ToString() + " " + pars.port.ToString() },
                    EventLogEntryType.Information, 2008));
            }
            try
            {
                connection.Open();
                // The row count comes from select with single set, which returns the first column
                // of the one result row.
                row_count = (int)select("select count(*) from " + tableName, null, true);
                if (msgs != null)
                {
                    msgs.Add(new C_DB_msg("msg_5002", new object[] { pars.ip, pars.port, row_count}, 
                        EventLogEntryType.Warning, 2009));
                }
                Console.WriteLine("SQL open Inf");
                // A successful open clears the flag, so the next failure gets reported again.
                bErrorLogged = false;
            }
            catch (Exception e)
            {
                if (!bErrorLogged && msgs != null)
                {
                    msgs.Add(new C_DB_msg("msg_5003", new object[] { pars.ip, pars.port, e.Message },
                        EventLogEntryType.Error, 2011));
                }
                Console.WriteLine("SQL open Error: - {0}", e.Message);
                // Set after a failure so repeated failed opens add only one error message.
                bErrorLogged = true;
            }

            // Reports the actual connection state rather than whether an exception occurred.
            return connected;
        }

        public void close()
        {
            try
            {
                // Setting the flag here means that after a close, the next open skips its connect
                // notice and any error message if it fails.
                bErrorLogged = true;
                if (connected)
                {
                    connection.Close();
                }
            }
            catch (Exception e)
            {
                if (msgs != null)
                {
                    msgs.Add(new C_DB_msg("msg_5004", new object[] { pars.ip, pars.port, e.Message },
                        EventLogEntryType.Error, 2012));
                }
                Console.WriteLine("SQL close Error: - {0}", e.Message);
            }
        }

        /// <summary>
        /// delete a rowset
        /// </summary>
        public int delete(string sql_string)
        {
            int t = Environment.TickCount;
            int r = 0;
            System.Data.SqlClient.SqlCommand cmd = null;

            try
            {
                cmd = new System.Data.SqlClient.SqlCommand(sql_string, connection);
                // Returns -1 without executing anything when the connection is closed.
                if (cmd.Connection.State == ConnectionState.Closed && !connected)
                {
                    return -1;
                }

                r = cmd.ExecuteNonQuery();
                return r;

            }
            catch (Exception e)
            {
                // Unlike select, a delete error does not set bErrorLogged, so every delete failure
                // is added while the flag is clear.
                if (!bErrorLogged && msgs != null)
                {
                    msgs.Add(new C_DB_msg("msg_0000", new object[] { e.Message },
                        EventLogEntryType.Error, 2010));
                }
                Console.WriteLine("SQL delete Error: - {0}", e.Message);
                MessageBox.Show(string.Format("SQL delete Error: - {0}\n{1}", e.Message, sql_string));
                r = -1;
                return r;
            }
            finally
            {
                // The finally block also runs for the early -1 return, so every call logs the
                // statement, the affected row count and the elapsed milliseconds from
                // Environment.TickCount.
                Console.WriteLine(string.Format("SQL-String (T:{2}ms) : {0}\nZeilen betroffen: {1}", sql_string, r, Environment.TickCount - t));
            }
        }

        /// <summary>
        /// update or insert into
        /// </summary>
        public int updateInsert(string sql_string)
        {
            int t = Environment.TickCount;
            int r = 0;

            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql_string, connection);
                // A closed connection gives -1 here, while a failed statement leaves r at 0.
                if (cmd.Connection.State == ConnectionState.Closed && !connected)
                {
                    return -1;
                }

                r = cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Update and insert errors are always added to the list, whatever the state of
                // bErrorLogged.
                if (msgs != null)
                {
                    msgs.Add(new C_DB_msg("msg_0000", new object[] { e.Message },
                        EventLogEntryType.Error, 2013));
                }
                Console.WriteLine("SQL update/insert Error: - {0}", e.Message);
                MessageBox.Show(string.Format("SQL update/insert Error: - {0}\n{1}", e.Message, sql_string));
            }
            finally
            {
                Console.WriteLine(string.Format("SQL-String (T:{2}ms) : {0}\nZeilen betroffen: {1}", sql_string, r, Environment.TickCount - t));
            }

            return r;
        }

        /// <summary>
        /// ms select query
        /// </summary>
        public object select(string sql_string, DataTable dt, bool single = false)
        {
            int t = Environment.TickCount;
            object obRet = null;

            // A closed connection gives null, which selectCount turns into -1.
            if (connection.State == ConnectionState.Closed && !connected)
            {
                return null;
            }

            System.Data.SqlClient.SqlDataReader dr = null;
            System.Data.SqlClient.SqlCommand cmd = null;
            cmd = new System.Data.SqlClient.SqlCommand(sql_string, connection);

            try
            {
                if (single)
                {
                    // With single set, only the first column of the first row is read and the
                    // reader is not walked further.
                    dr = cmd.ExecuteReader(CommandBehavior.SingleResult);

                    if (dr.Read())
                    {
                        obRet = dr[0];
                    }
                }
                else
                {
                    dr = cmd.ExecuteReader();
                    // The table is cleared before loading, so it holds only this result, and the
                    // boxed row count is returned.
                    dt.Clear();
                    dt.Load(dr);
                    obRet = dt.Rows.Count;
                }
                return obRet;
            }
            catch (Exception e)
            {
                if (!bErrorLogged && msgs != null)
                {
                    msgs.Add(new C_DB_msg("msg_0000", new object[] { e.Message },
                        EventLogEntryType.Error, 2014));
                }
                Console.WriteLine("SQL select Error: - {0}", e.Message);
                MessageBox.Show(string.Format("SQL select Error: - {0}\n{1}", e.Message, sql_string));
                bErrorLogged = true;
                // An error returns 0 and sets the flag, which then silences later open, delete and
                // select error messages until an open succeeds.
                return 0;
            }
            finally
            {
                // The reader is closed in every path, including after an exception.
                if (dr != null)
                {
                    dr.Close();
                    dr = null;
                }

                Console.WriteLine(string.Format("SQL-String (T:{1}ms) : {0}", sql_string, Environment.TickCount - t));
            }
        }
    }
}
