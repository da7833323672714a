/*
 * Wraps one SQLite database file: an instance holds only a connection string, and each method
 * opens its own connection for the call. The write helpers run their statements inside a
 * transaction that is committed only after every statement succeeds. The older helpers bind
 * positional ? parameters, while the batch helpers bind named @ parameters from lists of values.
 * UpdateDB brings an older file up to the current schema. It inspects sqlite_master through
 * ExecuteDataTable, creates objects through ExecuteNonQuery and copies rows back through
 * InsertMore. Depending on the method, a failure propagates, shows a message box, or becomes a 0
 * or null result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace userLib
{
    public class SQLiteDBHelper
    {
        /// <summary>
        /// Set once by the constructor. Each call builds a fresh connection from it, so an instance
        /// keeps no connection open between calls.
        /// </summary>
        private string connectionString = string.Empty;



        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbPath">Data Source=文件名</param>
        public SQLiteDBHelper(string dbPath)
        {
            // dbPath is appended as given, e.g. "data\tb.db" gives "Data Source=data\tb.db"; no
            // other connection options are set.
            this.connectionString = "Data Source=" + dbPath;
        }

        /// <summary>
        /// 创建数据库文件
        /// </summary>
        /// <param name="dbPath"></param>
        public static void CreateDB(string dbPath)
        {
            // Opening the connection creates the file if it is missing. Creating and then dropping
            // Demo writes to the file and leaves it with no user tables.
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + dbPath))
            {
                connection.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(connection))
                {

                    cmd.CommandText = "CREATE TABLE Demo(id integer NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE)";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "DROP TABLE Demo";
                    cmd.ExecuteNonQuery();
                }
            }
        }


       



        /// <summary>
        /// 增加&修改&删除
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string sql, SQLiteParameter[] parameters)
        {
            int result = 0;
            using (SQLiteConnection connection = new SQLiteConnection(this.connectionString))
            {
                connection.Open();
                // If the command throws, the transaction is disposed without Commit, so its
                // changes are rolled back before the exception reaches the caller.
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = sql;
                        if (parameters != null)
                            cmd.Parameters.AddRange(parameters);
                        // The result is the affected-row count. UpdateDB passes several
                        // ;-separated statements in one call, and all of them run inside this
                        // single transaction.
                        result = cmd.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
            }
            return result;
        }

        /// <summary>
        /// 执行查询，返回读取器
        /// </summary>
        /// <param name="sql">SQL查询语句</param>
        /// <returns></returns>
        public SQLiteDataReader ExecuteReader(string sql, SQLiteParameter[] parameters)
        {
            // Nothing is disposed here. CommandBehavior.CloseConnection makes closing the returned
            // reader also close the connection, so the caller must close or dispose the reader.
            SQLiteConnection conn = new SQLiteConnection(this.connectionString);
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            if (parameters != null)
                cmd.Parameters.AddRange(parameters);
            conn.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// 执行SQL语句，返回一个DataTable表格
        /// </summary>
        /// <param name="sql">SQL执行语句</param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(string sql, SQLiteParameter[] parameters)
        {
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(this.connectionString))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                    {
                        if (parameters != null)
                            cmd.Parameters.AddRange(parameters);
                        // Fill opens the closed connection itself and closes it afterwards, which
                        // is why Open is never called here.
                        SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                        DataTable dt = new DataTable();
                        adapter.Fill(dt);
                        return dt;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure shows the stack trace and message and returns null instead of
                // throwing, so callers must check for null, as the first two steps of UpdateDB do.
                MessageBox.Show(ex.StackTrace + ex.Message);
                return null;
            }
        }


        /// <summary>
        /// 执行SQL语句，返回第一行第一列的值
        /// </summary>
        /// <param name="sql">SQL执行语句</param>
        /// <returns></returns>
        public object ExecuteScalar(string sql, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = new SQLiteConnection(this.connectionString))
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                {
                    if (parameters != null)
                        cmd.Parameters.AddRange(parameters);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);
                   // With no rows the method returns an empty string rather than null, and a SQL
                   // NULL in the first cell comes back as DBNull.Value. Unlike ExecuteDataTable,
                   // errors propagate to the caller.
                   if (dt.Rows.Count > 0)
                    return dt.Rows[0][0];
                   return "";
                }
            }
        }

        /// <summary>
        /// 获取所有表
        /// </summary>
        /// <returns></returns>
        public DataTable GetSchema()
        {
            using (SQLiteConnection connection = new SQLiteConnection(this.connectionString))
            {
                connection.Open();

                // The "TABLES" schema collection has one row per table in the database.
                DataTable dt = connection.GetSchema("TABLES");
                connection.Close();
                return dt;
            }
        }

        /// <summary>
        /// 保存待更新的词
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int saveDateByUpdateInfo(string[] list,string bid)
        {
            // Returns 1 after a commit. On any failure it rolls back and rethrows, so the caller
            // sees either 1 or an exception.
            int c = -1; ;

            SQLiteConnection connection = new SQLiteConnection();

            connection.ConnectionString = this.connectionString;
            connection.Open();
            DbCommand command = connection.CreateCommand();

            // The two positional parameters are created once, and their values are replaced for
            // each row to fill the two ? markers of the insert.
            command.Parameters.Add(command.CreateParameter());
            command.Parameters.Add(command.CreateParameter());

            DbTransaction transaction = connection.BeginTransaction(); //开启事务



            try
            {
                for (int i = 0; i < list.Length; i++)
                {
                    // Empty strings are skipped; a null entry throws on Length, which rolls back
                    // the whole batch.
                    if (list[i].Length > 0)
                    {
                        command.CommandText = " insert into updateinfo ('word','bbkuid','bupdate') values(?,?,0)";
                        command.Parameters[0].Value = list[i];
                        // bid is converted on every row; text that is not an integer, e.g. "12a",
                        // throws FormatException and rolls back every row inserted so far. bupdate
                        // is always written as the literal 0.
                        command.Parameters[1].Value = Convert.ToInt32(bid);

                        command.ExecuteNonQuery();
                    }

                }

                transaction.Commit();
                c = 1;
            }
            catch
            {
                transaction.Rollback(); //出现异常后，事务回滚
                c = -1;

                throw;

            }


            // Reached only after a successful commit, because the rethrow in the catch skips it.
            connection.Close();
            return c;
        }


        /// <summary>
        /// 按关键词更新yxlm
        /// </summary>
        /// <param name="mt"></param>
        /// <returns></returns>
        public int updateYXLMByKeyName(ZtcItems mt)
        {
            int c = -1; ;

            SQLiteConnection connection = new SQLiteConnection();

            connection.ConnectionString = this.connectionString;
            connection.Open();
            DbCommand command = connection.CreateCommand();

            command.Parameters.Add(command.CreateParameter());
            command.Parameters.Add(command.CreateParameter());
            command.Parameters.Add(command.CreateParameter());

            // The positional ? markers bind in order: yxlm, word, bbkuid.
            DbTransaction transaction = connection.BeginTransaction(); //开启事务



            try
            {
                    command.CommandText = " update  words set yxlm=? where word=? and bbkuid=? ";
                    // A null YXLM or KeyWords is written as an empty string, so a null keyword
                    // matches only rows whose word is empty.
                    command.Parameters[0].Value = mt.YXLM ?? string.Empty;
                    command.Parameters[1].Value = mt.KeyWords ?? string.Empty;
                    command.Parameters[2].Value = mt.Bid;

              // Every row with this word and bbkuid is updated; if no row matches, the commit
              // still happens and 1 is returned.
              command.ExecuteNonQuery();

              

                transaction.Commit();
                c = 1;
            }
            catch
            {
                transaction.Rollback(); //出现异常后，事务回滚
                c = -1;

                throw;

            }


            connection.Close();
            return c;
        }



        /// <summary>
        /// 删除SQL
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int deleMore(List<string> arrlist)
        {
            int c = -1; ;

            SQLiteConnection connection = new SQLiteConnection();

            connection.ConnectionString = this.connectionString;
            connection.Open();
            DbCommand command = connection.CreateCommand();
            DbTransaction transaction = connection.BeginTransaction(); //开启事务

            

            try
            {
                // Each string is a complete SQL statement, run in list order within one
                // transaction; a failure rolls back the earlier statements and rethrows. A null or
                // empty list runs nothing and still returns 1.
                if (arrlist != null && arrlist.Count > 0)
                {

                    for (int i = 0; i < arrlist.Count; i++)
                    {
                        command.CommandText = arrlist[i];

                        command.ExecuteNonQuery();
                    }

                    transaction.Commit();

                }
               
                c = 1;
            }
            catch
            {
                transaction.Rollback(); //出现异常后，事务回滚
                c = -1;

                throw;

            }


            connection.Close();
            return c;
        }


        /// <summary>
        /// 保存Brand
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int saveBrand(string[] list,string bName,string userName)
        {
            int c = -1; ;

            SQLiteConnection connection = new SQLiteConnection();

            connection.ConnectionString = this.connectionString;
            connection.Open();
            DbCommand command = connection.CreateCommand();

            command.Parameters.Add(command.CreateParameter());
            command.Parameters.Add(command.CreateParameter());

            DbTransaction transaction = connection.BeginTransaction(); //开启事务



            try
            {
                // Unlike saveDateByUpdateInfo, this loop also inserts empty strings.
                for (int i = 0; i < list.Length; i++)
                {
                    // bName goes into the SQL text as the table name, so it must name an existing
                    // table with keyWord and userName columns; the values themselves go through
                    // parameters.
                    command.CommandText = " insert into "+bName+" ('keyWord','userName') values(?,?)";
                    
                    command.Parameters[0].Value = list[i];
                    command.Parameters[1].Value = userName;

                    command.ExecuteNonQuery();
                }

                transaction.Commit();
                c = 1;
            }
            catch
            {
                transaction.Rollback(); //出现异常后，事务回滚
                c = -1;

                throw;

            }


            connection.Close();
            return c;
        }

        /// <summary>
        /// 删除早J
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public int deleteZaoci(string userName)
        {
            int c = -1; ;

            SQLiteConnection connection = new SQLiteConnection();

            connection.ConnectionString = this.connectionString;
            connection.Open();
            DbCommand command = connection.CreateCommand();

            command.Parameters.Add(command.CreateParameter());
            command.Parameters.Add(command.CreateParameter());

            DbTransaction transaction = connection.BeginTransaction(); //开启事务
            try
            {

              // Removes all zaoci rows for this user in one statement. A null userName becomes "",
              // which removes the rows whose userName is empty.
              command.CommandText = " delete from zaoci where userName = ?";
              command.Parameters[0].Value = userName ?? string.Empty;
              command.ExecuteNonQuery();

              transaction.Commit();
              c = 1;
                
            }
            catch
            {
                transaction.Rollback(); //出现异常后，事务回滚
                c = -1;

                throw;

            }


            connection.Close();
            return c;
        }


       

        /// <summary>
        /// 批量写入数据
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="tickets"></param>
        /// <returns></returns>
        public int InsertMore(string sql, List<RowGArg> tickets, params string[] args)
        {

            // Returns 1 after committing and 0 on any exception, which is swallowed; the
            // transaction is not committed on failure, so closing the connection rolls it back and
            // no rows are written.
            using (SQLiteConnection connection = new SQLiteConnection(this.connectionString))
            {
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    try
                    {
                        command.CommandText = sql;
                        connection.Open();
                        SQLiteTransaction trans = connection.BeginTransaction();
                        foreach (var item in tickets)
                        {
                            for (var i = 0; i < args.Length; i++)
                            {
                                // Each name in args is both the @-parameter name in sql and the
                                // key used to read the row's value, e.g. args {"word"} binds @word
                                // to item["word"].
                                command.Parameters.AddWithValue("@" + args[i], item[args[i]]);
                            }
                            command.ExecuteNonQuery();
                        }
                        trans.Commit();
                        return 1;
                    }
                    catch (Exception e)
                    {
                        return 0;
                    }
                }
            }
        }


        /// <summary>
        /// 批量写入数据
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="tickets"></param>
        /// <returns></returns>
        public int InsertMore(string sql, List<List<string>> tickets, params string[] args)
        {

            using (SQLiteConnection connection = new SQLiteConnection(this.connectionString))
            {
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    try
                    {
                        command.CommandText = sql;
                        connection.Open();
                        SQLiteTransaction trans = connection.BeginTransaction();
                        foreach (List<string> item in tickets)
                        {
                           
                               for (var i = 0; i < args.Length; i++)
                                {
                                    // Values bind by position: the i-th name in args takes the
                                    // i-th string of the row. Each row needs at least args.Length
                                    // entries, or the batch fails and returns 0.
                                    command.Parameters.AddWithValue("@" + args[i], item[i]);
                                }
                                command.ExecuteNonQuery();
                        }
                        trans.Commit();
                        return 1;
                    }
                    catch (Exception e)
                    {
                        return 0;
                    }
                }
            }
        }

        /// <summary>
        /// 批量删除SQL
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="tickets"></param>
        /// <returns></returns>
        public int deleMore(string sql, List<List<string>> tickets, params string[] args)
        {

            using (SQLiteConnection connection = new SQLiteConnection(this.connectionString))
            {
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    try
                    {
                        command.CommandText = sql;
                        connection.Open();
                        SQLiteTransaction trans = connection.BeginTransaction();
                        foreach (List<string> item in tickets)
                        {

                            for (var i = 0; i < args.Length; i++)
                            {
                                // Same binding as InsertMore: args {"word","bbkuid"} with the row
                                // ["abc","3"] binds @word to "abc" and @bbkuid to "3" for that
                                // row's delete.
                                command.Parameters.AddWithValue("@" + args[i], item[i]);
                            }
                            command.ExecuteNonQuery();
                        }
                        trans.Commit();
                        return 1;
                    }
                    catch (Exception e)
                    {
                        return 0;
                    }
                }
            }
        }
        /// <summary>
        /// //数据库更新[ 合并更新程序数据库结构 更新至最新版本 ]
        /// 1>更新数据库结构至最新文件内建表状态
        /// </summary>
        public void UpdateDB()
        {
            //新文件结构Sql Sqlite
            string str = "";
            //判断创建新属性表结构 No.1
            string sql = "select * from sqlite_master where type='table' and name='t_word_property'";
            // Each step checks sqlite_master for a marker object and builds only what is missing,
            // so running this on an up-to-date file changes nothing. A failed query in this first
            // check ends the whole update.
            DataTable dt = this.ExecuteDataTable(sql, null);
            if (dt == null)
                return;
            if (dt.Rows.Count <= 0)
            {
                str.Remove(0, str.Length);
                // Creates the property table, a trigger that deletes a word's property rows
                // (matching wid to the old id) when the word is deleted, and a view joining words
                // to those rows.
                str = "Drop table If Exists MAIN.[t_word_property]; Create  TABLE MAIN.[t_word_property]([id] INTEGER PRIMARY KEY ,[state] int,[wid] int,[leve] int,[remark] varchar )";
                this.ExecuteNonQuery(str, null);

                str.Remove(0, str.Length);
                str = "Drop Trigger If Exists MAIN.[tigger_words];Create  Trigger MAIN.[tigger_words] AFTER DELETE On [words] FOR EACH ROW begin  delete from t_word_property where wid=old.id;end";
                this.ExecuteNonQuery(str, null);


                str.Remove(0, str.Length);
                // The left join keeps words that have no property row, with the property columns
                // left null.
                str = "Drop View If Exists MAIN.[v_word_property];Create  View MAIN.[v_word_property] As select * from words as a left join (select * from t_word_property) as b on a.id=b.wid";
                this.ExecuteNonQuery(str, null);
            }


            //淘宝网 关键词搜索使用 No.2
            sql = "select * from sqlite_master where type='table' and name='t_tbgoods'";
            dt = this.ExecuteDataTable(sql, null);
            // Unlike the first check, a failed query here skips this step instead of ending the
            // update.
            if (dt != null && dt.Rows.Count <= 0)
            {
                str.Remove(0, str.Length);
                // The Drop If Exists before each Create lets a rerun replace any of these objects
                // that already exist.
                str = " Drop table If Exists MAIN.[t_tbgoods]; Create  TABLE MAIN.[t_tbgoods]([id] integer PRIMARY KEY,[title] varchar,[imgurl] varchar,[pcvisitor] int,[pcviews] int,[pcmoney] decimal,[pcbuyer] int,[pcrate] decimal,[itemid] varchar,[remark1] int,[reamrk2] decimal,[remark3] varchar);";
                this.ExecuteNonQuery(str, null);

                str.Remove(0, str.Length);
                str = " Drop table If Exists MAIN.[t_tbkeysvisit]; Create  TABLE MAIN.[t_tbkeysvisit]([id] integer PRIMARY KEY,[keysource] varchar,[pagetitle] varchar,[keysword] varchar,[tbgoodid] varchar,[url] varchar,[states] int,[curtime] datetime,[remark1] int,[remark2] datetime,[remark3] varchar);";
                this.ExecuteNonQuery(str, null);

                str.Remove(0, str.Length);
                str = "   Drop table If Exists MAIN.[t_tbsource];  Create  TABLE MAIN.[t_tbsource]([id] integer PRIMARY KEY,[sname] varchar,[state] int);";
                this.ExecuteNonQuery(str, null);

                str.Remove(0, str.Length);
                // v_tbgood_total pairs each distinct page title of an item with that item's count
                // of visit rows; both parts count only rows of the same keysource literal that
                // have a nonzero states.
                str = "Drop View If Exists MAIN.[v_tbgood_total];Create  View MAIN.[v_tbgood_total] As select a.pagetitle,a.tbgoodid,b.* from ( select distinct(pagetitle) as pagetitle ,tbgoodid from    t_tbkeysvisit  where keysource='淘宝搜索' and states<>0 )  as a,(    Select count(*) as tbnum,tbgoodid as tbid From MAIN.[t_tbkeysvisit] where keysource='淘宝搜索' and states<>0  group by tbgoodid ) as b where a.tbgoodid=b.tbid;";
                this.ExecuteNonQuery(str, null);


                str.Remove(0, str.Length);
                // v_tbgood_total_info adds each item's title and image by matching
                // t_tbgoods.itemid to the counted tbid. It reads v_tbgood_total, which is created
                // just before it.
                str = "Drop View If Exists MAIN.[v_tbgood_total_info];Create  View MAIN.[v_tbgood_total_info] As select a.title,a.imgurl,a.itemid,b.tbid,b.tbnum from (select distinct(itemid) as itemid ,imgurl,title from t_tbgoods) as a,v_tbgood_total as b where a.itemid=b.tbid;";
                this.ExecuteNonQuery(str, null);


                str.Remove(0, str.Length);
                // v_tbselect lists every visit row of that keysource, whatever its states.
                str = "Drop View If Exists MAIN.[v_tbselect];Create  View MAIN.[v_tbselect] As select *  From MAIN.[t_tbkeysvisit] where keysource='淘宝搜索';";
                this.ExecuteNonQuery(str, null);
            }


            //words 字段检查 特征字段: remark1  防止SQLite字段新加问题　No.3
            //如果true，需要修改　
            sql = "select sql from sqlite_master where tbl_name='words' and type='table'";
            dt = this.ExecuteDataTable(sql, null);
            // The words table must exist, because the first result row is read without a check.
            // The rebuild runs only when the stored CREATE text lacks remark1.
            if (dt.Rows[0]["sql"].ToString().IndexOf("remark1") == -1)
            {
                // The old rows are read before the table is dropped so they can be copied back
                // below.
                DataTable dtout = this.ExecuteDataTable("select * from words ", null);

                if (dtout != null && dtout.Rows.Count > 0)
                {
                    // The rebuilt table adds remark1 as its last column, and the copied rows leave
                    // it null.
                    str = "Drop table If Exists MAIN.[words];Create  TABLE MAIN.[words]([id] INTEGER PRIMARY KEY,[word] NVARCHAR(30),[ssrs] NVARCHAR,[bbsl] NVARCHAR(15),[pjcj] NVARCHAR(15),[zgcj] NVARCHAR(15),[zdcj] NVARCHAR(15),[dgl] NVARCHAR(15),[zhulujzd] NVARCHAR(15),[yxlm] NVARCHAR(100),[bbkuid] INTEGER,[doufuk] nvarchar(15),[remark1] varchar(200));";           
                    this.ExecuteNonQuery(str, null);


                    // Dropping words also dropped its delete trigger, so it is created again here.
                    str = "Drop Trigger If Exists MAIN.[tigger_words];Create  Trigger MAIN.[tigger_words] AFTER DELETE On [words] FOR EACH ROW begin  delete from t_word_property where wid=old.id;end";
                    this.ExecuteNonQuery(str, null);

                    // These names double as the @-parameters in asql, and InsertMore binds them to
                    // each row's values in this order.
                    string[] wordefeilds = new string[] { "word", "ssrs", "bbsl", "pjcj", "zgcj", "zdcj", "dgl", "zhulujzd", "yxlm", "bbkuid", "doufuk" };
                    string asql = "INSERT INTO words (word,ssrs,bbsl,pjcj,zgcj,zdcj,dgl,zhulujzd,yxlm,bbkuid,doufuk) values (@word,@ssrs,@bbsl,@pjcj,@zgcj,@zdcj,@dgl,@zhulujzd,@yxlm,@bbkuid,@doufuk)";
                    
                    List<List<string>> ticketlist = new List<List<string>>();
                    for (int i = 0; i < dtout.Rows.Count; i++)
                    {
                        List<string> ticket = new List<string>();
                        // Columns 1 to 11 are copied by position, skipping id at column 0. They
                        // must stay in the same order as wordefeilds because InsertMore binds
                        // values by position.
                        ticket.Add(ConvertHelper1.GetString(dtout.Rows[i][1]));
                        ticket.Add(ConvertHelper1.GetString(dtout.Rows[i][2]));
                        ticket.Add(ConvertHelper1.GetString(dtout.Rows[i][3]));
                        ticket.Add(ConvertHelper1.GetString(dtout.Rows[i][4]));
                        ticket.Add(ConvertHelper1.GetString(dtout.Rows[i][5]));
                        ticket.Add(ConvertHelper1.GetString(dtout.Rows[i][6]));
                        ticket.Add(ConvertHelper1.GetString(dtout.Rows[i][7]));
                        ticket.Add(ConvertHelper1.GetString(dtout.Rows[i][8]));
                        ticket.Add(ConvertHelper1.GetString(dtout.Rows[i][9]));
                        ticket.Add(ConvertHelper1.GetString(dtout.Rows[i][10]));
                        ticket.Add(ConvertHelper1.GetString(dtout.Rows[i][11]));
                        ticketlist.Add(ticket);
                    }
                    // The rows get new id values. The table has just been dropped and recreated,
                    // and if this insert fails an exception is thrown, leaving an empty
                    // words table.
                    if (this.InsertMore(asql, ticketlist, wordefeilds) == 0)
                        throw new Exception("Reinserting the old words rows failed.");
                }
                else 
                {
                    // With no rows to keep, the table is simply recreated with the remark1 column.
                    str = "Drop table If Exists MAIN.[words];Create  TABLE MAIN.[words]([id] INTEGER PRIMARY KEY,[word] NVARCHAR(30),[ssrs] NVARCHAR,[bbsl] NVARCHAR(15),[pjcj] NVARCHAR(15),[zgcj] NVARCHAR(15),[zdcj] NVARCHAR(15),[dgl] NVARCHAR(15),[zhulujzd] NVARCHAR(15),[yxlm] NVARCHAR(100),[bbkuid] INTEGER,[doufuk] nvarchar(15),[remark1] varchar(200));";
                    this.ExecuteNonQuery(str, null);

                    // Dropping words also dropped its delete trigger, so it is created again here.
                    str = "Drop Trigger If Exists MAIN.[tigger_words];Create  Trigger MAIN.[tigger_words] AFTER DELETE On [words] FOR EACH ROW begin  delete from t_word_property where wid=old.id;end";
                    this.ExecuteNonQuery(str, null);
                }
            }
        }


        /// <summary>
        /// 批量导入数据
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="tickets"></param>
        /// <returns></returns>
        public int InsertImportData(string sql, List<List<string>> tickets, params string[] args)
        {

            // Binds and commits exactly like the List<List<string>> overload of InsertMore: it
            // returns 1 when every row is written and 0, with nothing committed, on any failure.
            using (SQLiteConnection connection = new SQLiteConnection(this.connectionString))
            {
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    try
                    {
                        command.CommandText = sql;
                        connection.Open();
                        SQLiteTransaction trans = connection.BeginTransaction();
                        foreach (List<string> item in tickets)
                        {

                            for (var i = 0; i < args.Length; i++)
                            {
                                command.Parameters.AddWithValue("@" + args[i], item[i]);
                            }
                            command.ExecuteNonQuery();
                        }
                        trans.Commit();
                        return 1;
                    }
                    catch (Exception e)
                    {
                        return 0;
                    }
                }
            }
        }
    }
}
