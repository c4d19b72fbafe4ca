/*
 * Plain data carriers shared by DmsOpts, the forms and the host: the current user, the wrapper
 * handed to plug-ins, a folder-tree row and a note row.
 */
namespace DMS.Entity
{
    public class DMS_User
    {
        public string UserName;
    }

    public class CurrentInfo
    {
        public DMS_User CurrentUser;
    }

    /// <summary>
    /// 目录树的一行:目录或便签本
    /// </summary>
    public class DMS_FolderTree
    {
        public int Id;
        public int ParentID;
        public string FolderName;
    }

    public class DMS_NoteList
    {
        public int id;
        public int parentID;
        public string notebookname;
        public string notetitle;
        public string notetext;
        public string createdate;
        public string modifydate;
        public string attachmentname;
    }
}
