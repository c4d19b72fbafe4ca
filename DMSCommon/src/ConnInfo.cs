/*
 * Holds the Npgsql connection string that DmsOpts opens for each database call.
 */
namespace DMS.DBCommon
{
    /// <summary>
    /// 数据库连接信息,由主程序按其设置填写
    /// </summary>
    public class ConnInfo
    {
        public string ConnectionString;
    }
}
