/*
 * Checks the return codes of DmsOpts against a database that Ui.Reset empties first. Success gives
 * a positive id, or 1 for a rename. A name clash with a sibling of the same kind gives -2, and any
 * other failure gives -1.
 */
using DMS.DBCommon;
using DMS.Utility;
using Xunit;

namespace DMS.Tests
{
    public class DmsOptsTests
    {
        [Fact]
        public void NamesAreUniqueAmongSiblingsOfOneKind()
        {
            Ui.Reset();
            int work = DmsOpts.dms_AddNoteBook(Ui.Cnn, "工作", "");
            int life = DmsOpts.dms_AddNoteBook(Ui.Cnn, "生活", "");
            Assert.Equal(-2, DmsOpts.dms_AddNoteBook(Ui.Cnn, "工作", ""));
            // Renaming a notebook to the name it already has is not a clash, so this returns 1.
            Assert.Equal(1, DmsOpts.dms_RenameNoteBook(Ui.Cnn, work, "工作", "", 1));
            Assert.Equal(-2, DmsOpts.dms_RenameNoteBook(Ui.Cnn, life, "工作", "", 1));
            int folder = DmsOpts.dms_AddFolder(Ui.Cnn, 0, "工作", "");
            // The folder takes the notebook's name "工作" under parent 0 and still gets an id above
            // both notebooks, so clashes are only checked within one kind.
            Assert.True(folder > life);
            Assert.True(DmsOpts.dms_AddFolder(Ui.Cnn, folder, "工作", "") > folder);
            Assert.Equal(-2, DmsOpts.dms_AddFolder(Ui.Cnn, folder, "工作", ""));
            // Rename of a notebook given a folder's id fails with -1 rather than renaming the
            // folder.
            Assert.Equal(-1, DmsOpts.dms_RenameNoteBook(Ui.Cnn, folder, "文件", "", 1));
        }

        [Fact]
        public void FailuresReturnMinusOne()
        {
            Ui.Reset();
            Assert.Equal(-1, DmsOpts.dms_delNote(Ui.Cnn, 1));
            Assert.Equal(-1, DmsOpts.dms_delNoteBook(Ui.Cnn, 1));
            // Nothing is expected to listen on port 1, so these calls fail to connect and must
            // return -1 instead of throwing.
            ConnInfo down = new ConnInfo { ConnectionString = "Host=localhost;Port=1;Database=dms;Username=dms;Password=dms" };
            Assert.Equal(-1, DmsOpts.dms_AddNoteBook(down, "工作", ""));
            Assert.Equal(-1, DmsOpts.dms_delNoteBook(down, 1));
        }
    }
}
