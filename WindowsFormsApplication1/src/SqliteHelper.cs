/*
 * Keeps a local SQLite file with two tables: t_param, a name/value store for settings, and
 * t_order, order rows keyed by pid and oid. init must run before the other methods, because it
 * creates the file, both tables and the default settings. Each other method opens its own
 * connection from conn_string and disposes it before returning. Orders are stored in two steps:
 * the list form of save_order inserts bare rows, get_null_oids finds the rows still without
 * content, and set_content or the single-order save_order fills in the JSON content and the fields
 * parsed from it. The three t_order writers share one static lock, while reads and the t_param
 * methods run without it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Data;
using Newtonsoft.Json.Linq;


namespace WindowsFormsApplication1
{
    class SqliteHelper
    {
        /// <summary>
        /// Held by both save_order overloads and set_content, so that only one of them writes
        /// t_order at a time within this process. It does not coordinate with other processes or
        /// with the t_param methods.
        /// </summary>
        private static object lockThis = new object();

        /// <summary>
        /// Evaluated once, when the class is first used. The file sits in a torbevex subfolder of
        /// the folder from get_localappdata, and this class does not create that subfolder.
        /// </summary>
        private static string data_path = System.IO.Path.Combine(UtilHelper.get_localappdata(), "torbevex\\data.db");
        /// <summary>
        /// Version=3 selects the SQLite 3 file format. Every method builds a fresh connection from
        /// this string instead of sharing one.
        /// </summary>
        public static string conn_string = string.Format("Data Source={0};Version=3;", data_path);
        public static void init()
        {
            // Creates an empty database file only when none exists, so stored orders and settings
            // survive a restart.
            if (!System.IO.File.Exists(data_path)) {
                SQLiteConnection.CreateFile(data_path);
            }
            
            // All the statements below share one command and one connection and run without a
            // transaction. If one fails partway, the tables and rows created before it stay in
            // place.
            using (SQLiteConnection conn = new SQLiteConnection(conn_string)) {
                using (SQLiteCommand cmd = new SQLiteCommand(conn)) {
                    cmd.Connection.Open();
                    // The composite key (pid, oid) makes a replace in the single-order save_order
                    // overwrite an existing order. It also lets the list save_order skip oids it
                    // already has. content, waimai_type, hujiao and dateline stay null until an
                    // order's JSON is stored.
                    cmd.CommandText = @"
                        CREATE TABLE if not exists t_order(
                        pid varchar(20), 
                        oid long, 
                        _date date key, 
                        content varchar(5000), 
                        waimai_type VARCHAR(10), 
                        hujiao VARCHAR(10), 
                        dateline DATETIME, 
                        PRIMARY KEY(pid, oid))
                    ";
                    cmd.ExecuteNonQuery();

                    // name is the primary key, so there is at most one row per setting, and the
                    // replace in set_param updates that row in place.
                    cmd.CommandText = @"
                        CREATE TABLE if not exists t_param(
                        name varchar(50),
                        value varchar(50),
                        PRIMARY KEY(name))
                    ";
                    cmd.ExecuteNonQuery();

                    // Each insert ... select ... where not exists adds a default only when the
                    // name is missing. Running init on every start therefore keeps values the user
                    // has already saved. For example, a stored lunxun of 30 stays 30 instead of
                    // going back to 10.
                    cmd.CommandText = "insert into t_param(name,value) select 'remember', '1' where not exists(select * from t_param where name = 'remember')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'auto_login', '1' where not exists(select * from t_param where name = 'auto_login')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'username', '' where not exists(select * from t_param where name = 'username')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'passwd', '' where not exists(select * from t_param where name = 'passwd')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'lunxun', '10' where not exists(select * from t_param where name = 'lunxun')";
                    cmd.ExecuteNonQuery();



                    cmd.CommandText = "insert into t_param(name,value) select 'auto_run', '0' where not exists(select * from t_param where name = 'auto_run')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'auto_jiedan', '1' where not exists(select * from t_param where name = 'auto_jiedan')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'print_shouru', '0' where not exists(select * from t_param where name = 'print_shouru')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'show_daijie', '0' where not exists(select * from t_param where name = 'show_daijie')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'jingyin', '0' where not exists(select * from t_param where name = 'jingyin')";
                    cmd.ExecuteNonQuery();

                    // The qiantai, chu1 and chu2 groups each receive the same four keys (printer,
                    // xinghao, ck, num). Code that reads one group's keys can expect the other
                    // groups' keys to exist as well.
                    cmd.CommandText = "insert into t_param(name,value) select 'qiantai_printer', '' where not exists(select * from t_param where name = 'qiantai_printer')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'chu1_printer', '' where not exists(select * from t_param where name = 'chu1_printer')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'chu2_printer', '' where not exists(select * from t_param where name = 'chu2_printer')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'qiantai_xinghao', '58' where not exists(select * from t_param where name = 'qiantai_xinghao')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'chu1_xinghao', '58' where not exists(select * from t_param where name = 'chu1_xinghao')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'chu2_xinghao', '58' where not exists(select * from t_param where name = 'chu2_xinghao')";
                    cmd.ExecuteNonQuery();


                    cmd.CommandText = "insert into t_param(name,value) select 'qiantai_ck', '0' where not exists(select * from t_param where name = 'qiantai_ck')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'chu1_ck', '0' where not exists(select * from t_param where name = 'chu1_ck')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'chu2_ck', '0' where not exists(select * from t_param where name = 'chu2_ck')";
                    cmd.ExecuteNonQuery();




                    cmd.CommandText = "insert into t_param(name,value) select 'qiantai_num', '1' where not exists(select * from t_param where name = 'qiantai_num')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'chu1_num', '1' where not exists(select * from t_param where name = 'chu1_num')";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "insert into t_param(name,value) select 'chu2_num', '1' where not exists(select * from t_param where name = 'chu2_num')";
                    cmd.ExecuteNonQuery();




                    cmd.CommandText = "insert into t_param(name,value) select 'no_print', '0' where not exists(select * from t_param where name = 'no_print')";
                    cmd.ExecuteNonQuery();


                    // hongdian and hongdian_upload are not seeded here, so get_param returns ""
                    // for them until something stores a value.
                    cmd.CommandText = "insert into t_param(name,value) select 'hujiao_noprint', '0' where not exists(select * from t_param where name = 'hujiao_noprint')";
                    cmd.ExecuteNonQuery();
                }
            }
            
        }
        /// <summary>
        /// Returns the stored value as text, or "" when no row has that name. A missing name and a
        /// name stored as "" therefore look the same to the caller.
        /// </summary>
        public static string get_param(string name)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conn_string))
            {
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.Connection.Open();
                    cmd.CommandText = "select value from t_param where name=@name";
                    cmd.Parameters.AddWithValue("name", name);
                    using (SQLiteDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                            return dr["value"].ToString();
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// replace into deletes any row with the same name and inserts the new one, so a single
        /// call both creates and updates a setting.
        /// </summary>
        public static void set_param(string name, string value)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conn_string))
            {
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.Connection.Open();
                    cmd.CommandText = "replace into t_param(name,value) values(@name,@value)";
                    cmd.Parameters.AddWithValue("name", name);
                    cmd.Parameters.AddWithValue("value", value);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Inserts a placeholder row holding only pid, oid and _date for each oid, all in one
        /// transaction. An oid already stored under the same pid is skipped, so content fetched for
        /// it earlier is kept. If any insert throws, the rollback discards the whole batch, and the
        /// error is logged and rethrown to the caller.
        /// </summary>
        public static void save_order(string pid, string _date, List<string> oids)
        {
            lock (lockThis)
            {
                using (SQLiteConnection conn = new SQLiteConnection(conn_string))
                {
                    conn.Open();
                    using (var transaction = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn))
                        {
                            try
                            {
                                cmd.CommandText = @"insert into t_order(pid,oid,_date) 
                                select @pid,@oid,@_date
                                where not exists(select * from t_order where pid=@pid and oid=@oid)";
                                cmd.Parameters.AddWithValue("pid", pid);
                                cmd.Parameters.AddWithValue("_date", _date);
                                // The oid parameter is added once and only its Value changes on
                                // each pass, so one command text serves every oid. With oids
                                // ["101","102"] and 101 already stored, the insert runs twice but
                                // adds only the row for 102.
                                SQLiteParameter parameter = new SQLiteParameter("oid");
                                cmd.Parameters.Add(parameter);
                                // An empty list runs no insert and commits an empty transaction.
                                foreach (string oid in oids)
                                {
                                    parameter.Value = oid;
                                    Console.WriteLine("save_order " + oid);
                                    cmd.ExecuteNonQuery();
                                }
                            
                                transaction.Commit();
                            }
                            catch (Exception ex)
                            {
                                transaction.Rollback();
                                LogHelper.log("新增订单", ex);
                                throw ex;
                            }
                        }
                    }
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Parses content as JSON before touching the database. Malformed JSON, or a missing
        /// waimai_type, ex_name or dateline key, throws before anything is written. For waimai_type
        /// "sj", hujiao becomes the first short label when ex_name equals the compared literal, and
        /// the second label otherwise. Every other type stores hujiao as "". The replace then
        /// writes the full row, whether or not a placeholder already exists.
        /// </summary>
        public static void save_order(string pid, string oid, string _date, string content)
        {
            JObject json = JObject.Parse(content);
            string waimai_type = json["waimai_type"].ToString();
            string hujiao = json["ex_name"].ToString();
            if (waimai_type == "sj")
            {
                if (hujiao == "快速呼叫")
                    hujiao = "快速";
                else
                    hujiao = "普通";
            }
            else
                hujiao = "";
            string dateline = json["dateline"].ToString();

            // The lock is taken only after parsing, so a bad payload never holds up other writers.
            lock (lockThis)
            {
                using (SQLiteConnection conn = new SQLiteConnection(conn_string))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        cmd.Connection.Open();
                        cmd.CommandText = @"replace into t_order(pid,oid,_date,content,waimai_type,hujiao,dateline) values(@pid,@oid,@_date,@content,@waimai_type,@hujiao,@dateline)";
                        cmd.Parameters.AddWithValue("pid", pid);
                        cmd.Parameters.AddWithValue("oid", oid);
                        cmd.Parameters.AddWithValue("_date", _date);
                        cmd.Parameters.AddWithValue("content", content);
                        cmd.Parameters.AddWithValue("waimai_type", waimai_type);
                        cmd.Parameters.AddWithValue("hujiao", hujiao);
                        cmd.Parameters.AddWithValue("dateline", dateline);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        /// <summary>
        /// Lists the oids of placeholder rows for that pid and day that still have null content,
        /// meaning set_content or the single-order save_order has not filled them yet. Returns an
        /// empty list, never null, when none match.
        /// </summary>
        public static List<string> get_null_oids(string pid, string _date)
        {
            List<string> oids = new List<string>();
            using (SQLiteConnection conn = new SQLiteConnection(conn_string))
            {
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.Connection.Open();
                    cmd.CommandText = "select oid from t_order where pid=@pid and _date=@_date and content is null";
                    cmd.Parameters.AddWithValue("pid", pid);
                    cmd.Parameters.AddWithValue("_date", _date);
                    using (SQLiteDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                            oids.Add(dr["oid"].ToString());
                    }
                }
            }
            return oids;
        }
        /// <summary>
        /// Parses content and derives hujiao in the same way as the single-order save_order, but
        /// only updates an existing row. If no row matches pid and oid, nothing is written and no
        /// error is raised.
        /// </summary>
        public static void set_content(string pid, string oid, string content)
        {
            JObject json = JObject.Parse(content);
            string waimai_type = json["waimai_type"].ToString();
            string hujiao = json["ex_name"].ToString();
            if (waimai_type == "sj")
            {
                if (hujiao == "快速呼叫")
                    hujiao = "快速";
                else
                    hujiao = "普通";
            }
            else
                hujiao = "";
            string dateline = json["dateline"].ToString();

            lock (lockThis)
            {
                using (SQLiteConnection conn = new SQLiteConnection(conn_string))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        cmd.Connection.Open();
                        cmd.CommandText = "update t_order set content=@content,waimai_type=@waimai_type,hujiao=@hujiao,dateline=@dateline where pid=@pid and oid=@oid";
                        cmd.Parameters.AddWithValue("pid", pid);
                        cmd.Parameters.AddWithValue("oid", oid);
                        cmd.Parameters.AddWithValue("content", content);
                        cmd.Parameters.AddWithValue("waimai_type", waimai_type);
                        cmd.Parameters.AddWithValue("hujiao", hujiao);
                        cmd.Parameters.AddWithValue("dateline", dateline);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        /// <summary>
        /// The pending count of the last poll, or null when there is none.
        /// </summary>
        public static string get_hongdian()
        {
            // An unset key reads as "", and both "" and "0" come back as null. For example, a
            // stored "3" returns "3", while "0" returns null.
            string num = get_param("hongdian");
            return num == "" || num == "0" ? null : num;
        }
        /// <summary>
        /// The pending count not yet handed to the platform, or null.
        /// </summary>
        public static string get_hongdian_for_upload()
        {
            // Unlike get_hongdian, a stored "0" is returned as it is; only an absent or empty
            // value gives null.
            string num = get_param("hongdian_upload");
            return num == "" ? null : num;
        }
        /// <summary>
        /// Deletes the hongdian_upload row only while it still holds num. A different count stored
        /// after num was read survives and is found by the next get_hongdian_for_upload.
        /// </summary>
        public static void delete_hongdian_for_upload(string num)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conn_string))
            {
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.Connection.Open();
                    cmd.CommandText = "delete from t_param where name='hongdian_upload' and value=@value";
                    cmd.Parameters.AddWithValue("value", num);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Fills a DataTable with a single oid column for that pid and day, highest oid first. When
        /// nothing matches, the table has the column but no rows.
        /// </summary>
        public static DataTable get_oids(string pid, string _date)
        {
            DataTable dt = new DataTable();
            using (SQLiteConnection conn = new SQLiteConnection(conn_string))
            {
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.Connection.Open();
                    cmd.CommandText = "select oid from t_order where pid=@pid and _date=@_date order by oid desc";
                    cmd.Parameters.AddWithValue("pid", pid);
                    cmd.Parameters.AddWithValue("_date", _date);
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    da.Fill(dt);
                }
            }
            return dt;
        }
        /// <summary>
        /// Returns null when no row matches. A placeholder row whose content is still null returns
        /// "", because DBNull converts to an empty string.
        /// </summary>
        public static string get_content(string pid, string oid)
        {
            string content = null;
            using (SQLiteConnection conn = new SQLiteConnection(conn_string))
            {
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.Connection.Open();
                    cmd.CommandText = "select content from t_order where pid=@pid and oid=@oid";
                    cmd.Parameters.AddWithValue("pid", pid);
                    cmd.Parameters.AddWithValue("oid", oid);
                    using (SQLiteDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                            content = dr["content"].ToString();
                    }
                }
            }
            return content;
        }
        /// <summary>
        /// Builds one line per "sj" order of pid whose _date equals today's local date in SQLite's
        /// YYYY-MM-DD form, ordered by dateline, newest first. Each line is hujiao, a space,
        /// dateline and a newline. Returns "" when no order matches.
        /// </summary>
        public static string get_hujiao_record(string pid)
        {
            string hujiao_record = "";
            using (SQLiteConnection conn = new SQLiteConnection(conn_string))
            {
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.Connection.Open();
                    cmd.CommandText = @"select hujiao,oid,dateline from t_order
                        where pid=@pid and waimai_type='sj' and _date = date('now', 'localtime')
                        order by dateline desc";
                    cmd.Parameters.AddWithValue("pid", pid);
                    using (SQLiteDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            string hujiao = dr["hujiao"].ToString();
                            string dateline = dr["dateline"].ToString();
                            hujiao_record += string.Format("{0} {1}{2}", hujiao, dateline, Environment.NewLine);
                        }
                    }
                }
            }
            return hujiao_record;
        }
    }
}
