using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Dao
{
    /// <summary>
    /// Access 数据库（Data/GameSave.mdb，Jet OLE DB）的访问
    /// </summary>
    public sealed class OleDbHelper
    {
        public static string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "/Data/GameSave.mdb";

        private static OleDbCommand PrepareCommand(OleDbConnection conn, CommandType cmdType, string cmdText, OleDbParameter[] cmdParms)
        {
            OleDbCommand cmd = new OleDbCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            if (cmdParms != null)
            {
                foreach (OleDbParameter parm in cmdParms)
                {
                    cmd.Parameters.Add(parm);
                }
            }
            conn.Open();
            return cmd;
        }

        //返回读取器，关闭读取器时关闭连接
        public static OleDbDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {
            OleDbConnection conn = new OleDbConnection(connectionString);
            try
            {
                return PrepareCommand(conn, cmdType, cmdText, cmdParms).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                return PrepareCommand(conn, cmdType, cmdText, cmdParms).ExecuteNonQuery();
            }
        }

        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                return PrepareCommand(conn, cmdType, cmdText, cmdParms).ExecuteScalar();
            }
        }

        public static OleDbParameter MakeInParam(string ParamName, OleDbType DbType, int Size, object Value)
        {
            OleDbParameter parm = new OleDbParameter(ParamName, DbType, Size);
            parm.Value = Value;
            return parm;
        }
    }
}
