/*
 * Wraps one OLE DB connection to a Jet database file: the constructor builds the connection
 * string, OpenDB opens it, ExeSQL fills a DataSet from a query and CloseDB closes it. Failures are
 * reported in message boxes rather than thrown to the caller.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;

namespace SYDERO
{
    class JetDatabase
    {
        /// <summary>
        /// Null until OpenDB runs; CloseDB calls Close on it directly, so calling CloseDB before
        /// OpenDB throws NullReferenceException.
        /// </summary>
        public OleDbConnection Connection;
        public string _filename;
        public String _connectionString;

        /// <summary>
        /// 构造函数接收一个参数
        /// </summary>
        public JetDatabase(string filename)
        {
            _filename = filename;
            _connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename + ";Jet OleDb:DataBase Password=DB_PASSWORD_PLACEHOLDER";
        }

        /// <summary>
        /// 使用自己的构造函数打开数据库
        /// </summary>
        public void OpenDB()
        {
            // A failure only shows a message, and the method returns nothing, so the caller cannot
            // tell whether the connection opened.
            try
            {
                Connection = new OleDbConnection(_connectionString);
                Connection.Open();
            }
            catch (Exception)
            {
                MessageBox.Show("数据库打开失败！");
            }
        }

        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        public void CloseDB()
        {
            Connection.Close();
        }

        /// <summary>
        /// 执行SQL语句并返回结果
        /// </summary>
        public DataSet ExeSQL(string sql)
        {
            DataSet ds = new DataSet();
            try
            {
                OleDbDataAdapter oda = new OleDbDataAdapter(sql, Connection);
                oda.Fill(ds);
            }
            catch (Exception)
            { MessageBox.Show("数据库查询失败！"); }
            // The DataSet is returned even after a failure, so callers get an empty or partly
            // filled set, never null.
            return ds;
        }
    }
}
