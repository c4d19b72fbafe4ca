/*
 * Runs the plug-ins' PostgreSQL reads and writes through Npgsql, opening a new connection per call
 * from the host's ConnInfo. Writes go through Execute, which maps outcomes onto shared codes: the
 * new id for an insert containing RETURNING, 1 when exactly one row changed, -2 on a unique-key
 * violation and -1 otherwise. Command binds positional values to @p0, @p1 and so on. The read
 * methods do not catch exceptions, so those reach the caller.
 */
using System;
using System.Collections;
using System.Data;
using DMS.DBCommon;
using DMS.Entity;
using Npgsql;

namespace DMS.Utility
{
    /// <summary>
    /// 数据库操作。返回值:1 成功,-1 失败,-2 名称重复或还有下级
    /// </summary>
    public static class DmsOpts
    {
        /// <summary>
        /// Hands back an opened connection that the caller must dispose; every caller here wraps it
        /// in using.
        /// </summary>
        private static NpgsqlConnection Open(ConnInfo cnn)
        {
            NpgsqlConnection conn = new NpgsqlConnection(cnn.ConnectionString);
            conn.Open();
            return conn;
        }

        private static NpgsqlCommand Command(NpgsqlConnection conn, string sql, params object[] values)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// 执行一条语句:新增(RETURNING id)返回新行的 id,其它改到 1 行返回 1;名称重复返回 -2;其它失败返回 -1
        /// </summary>
        private static int Execute(ConnInfo cnn, string sql, params object[] values)
        {
            try
            {
                using (NpgsqlConnection conn = Open(cnn))
                {
                    NpgsqlCommand cmd = Command(conn, sql, values);
                    // The SQL text picks the path: with RETURNING the scalar is the new row's id;
                    // otherwise an UPDATE or DELETE that matches no row gives 0 and so -1.
                    if (sql.Contains("RETURNING"))
                        return (int)cmd.ExecuteScalar();
                    return cmd.ExecuteNonQuery() == 1 ? 1 : -1;
                }
            }
            catch (Exception err)
            {
                PostgresException pgErr = err as PostgresException;
                // 23505 is PostgreSQL's unique_violation; connection failures and all other errors
                // become -1.
                return pgErr != null && pgErr.SqlState == "23505" ? -2 : -1;
            }
        }

        /// <summary>
        /// Loads rows of one foldertype, 0 for folders and 1 for notebooks, ordered by id.
        /// </summary>
        private static IList SelectFolders(ConnInfo cnn, int folderType)
        {
            ArrayList list = new ArrayList();
            using (NpgsqlConnection conn = Open(cnn))
            using (NpgsqlDataReader reader = Command(conn, "SELECT id, parentid, foldername FROM dms_foldertree WHERE foldertype = @p0 ORDER BY id", folderType).ExecuteReader())
            {
                while (reader.Read())
                    list.Add(new DMS_FolderTree { Id = reader.GetInt32(0), ParentID = reader.GetInt32(1), FolderName = reader.GetString(2) });
            }
            return list;
        }

        private static int AddFolder(ConnInfo cnn, int parentID, string name, string desc, int folderType)
        {
            // RETURNING id makes Execute return the new id, which FrmFolderManage keeps as the
            // node's Tag.
            return Execute(cnn, "INSERT INTO dms_foldertree (parentid, foldername, folderdesc, foldertype) VALUES (@p0, @p1, @p2, @p3) RETURNING id", parentID, name, desc, folderType);
        }

        public static IList SelectNoteBook(ConnInfo cnn)
        {
            return SelectFolders(cnn, 1);
        }

        public static IList SelectFolderTree(ConnInfo cnn)
        {
            return SelectFolders(cnn, 0);
        }

        /// <summary>
        /// 便签本的便签;parentID 0 查询全部便签
        /// </summary>
        public static DataTable SelectNoteTable(ConnInfo cnn, int parentID)
        {
            DataTable table = new DataTable();
            using (NpgsqlConnection conn = Open(cnn))
            {
                // Passing 0 makes @p0 = 0 true, so every note comes back. Quoted aliases keep
                // their mixed case as DataTable column names, while attachmentname and id stay
                // lower case. The LEFT JOIN keeps notes that have no matching folder row.
                new NpgsqlDataAdapter(Command(conn, "SELECT f.foldername AS \"NoteBookName\", n.notetitle AS \"Notetitle\", n.notetext AS \"NoteText\", n.createdate AS \"Createdate\", n.modifydate AS \"ModifyDate\", n.attachmentname, n.id, n.parentid AS \"parentID\" FROM dms_notelist n LEFT JOIN dms_foldertree f ON f.id = n.parentid WHERE @p0 = 0 OR n.parentid = @p0 ORDER BY n.id", parentID)).Fill(table);
            }
            return table;
        }

        public static int dms_AddNoteBook(ConnInfo cnn, string name, string desc)
        {
            return AddFolder(cnn, 0, name, desc, 1);
        }

        public static int dms_AddFolder(ConnInfo cnn, int parentID, string name, string desc)
        {
            return AddFolder(cnn, parentID, name, desc, 0);
        }

        /// <summary>
        /// 重命名目录树的一行,folderType 1 便签本,0 目录
        /// </summary>
        public static int dms_RenameNoteBook(ConnInfo cnn, int id, string name, string desc, int folderType)
        {
            // An id of the other folderType matches no row, so the call returns -1.
            return Execute(cnn, "UPDATE dms_foldertree SET foldername = @p1, folderdesc = @p2 WHERE id = @p0 AND foldertype = @p3", id, name, desc, folderType);
        }

        /// <summary>
        /// 删除便签本或目录;还有便签或下级目录时返回 -2
        /// </summary>
        public static int dms_delNoteBook(ConnInfo cnn, int id)
        {
            try
            {
                using (NpgsqlConnection conn = Open(cnn))
                {
                    // Any note or folder whose parentid is this id blocks the delete with -2.
                    if ((bool)Command(conn, "SELECT EXISTS (SELECT 1 FROM dms_notelist WHERE parentid = @p0) OR EXISTS (SELECT 1 FROM dms_foldertree WHERE parentid = @p0)", id).ExecuteScalar())
                        return -2;
                }
            }
            catch
            {
                return -1;
            }
            // The delete opens its own connection after the check's connection is closed; an
            // unknown id deletes nothing and returns -1.
            return Execute(cnn, "DELETE FROM dms_foldertree WHERE id = @p0", id);
        }

        public static int dms_AddNote(ConnInfo cnn, DMS_NoteList note)
        {
            // There is no RETURNING, so success returns 1, not the new id.
            return Execute(cnn, "INSERT INTO dms_notelist (parentid, notetitle, notetext, attachmentname) VALUES (@p0, @p1, @p2, @p3)", note.parentID, note.notetitle, note.notetext, note.attachmentname);
        }

        public static int dms_EditNote(ConnInfo cnn, DMS_NoteList note)
        {
            return Execute(cnn, "UPDATE dms_notelist SET notetitle = @p1, notetext = @p2, attachmentname = @p3, modifydate = now() WHERE id = @p0", note.id, note.notetitle, note.notetext, note.attachmentname);
        }

        public static int dms_delNote(ConnInfo cnn, int id)
        {
            return Execute(cnn, "DELETE FROM dms_notelist WHERE id = @p0", id);
        }

        /// <summary>
        /// 记事本:用户保存的文字,没有时为空
        /// </summary>
        public static string SelectNoteText(ConnInfo cnn, string userName)
        {
            using (NpgsqlConnection conn = Open(cnn))
            {
                // No row gives null and a NULL notetext gives DBNull; as string turns both into
                // null, which ?? makes an empty string.
                return Command(conn, "SELECT notetext FROM dms_note WHERE username = @p0", userName).ExecuteScalar() as string ?? "";
            }
        }

        public static int dms_SaveNoteText(ConnInfo cnn, string userName, string text)
        {
            // The first save inserts and later saves overwrite, both changing one row and
            // returning 1; ON CONFLICT (username) needs a unique index or constraint on username.
            return Execute(cnn, "INSERT INTO dms_note (username, notetext) VALUES (@p0, @p1) ON CONFLICT (username) DO UPDATE SET notetext = @p1", userName, text);
        }
    }
}
