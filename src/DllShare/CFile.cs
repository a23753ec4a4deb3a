/*
 * Tells whether a folder is a recycle bin so that searches can skip it: by its last name in any
 * letter case, or by exact match with the desktop trash under local application data.
 */
namespace DllShare
{
    using System;
    using System.IO;

    public class CFile
    {
        /// <summary>
        /// ゴミ箱のフォルダか(Windowsドライブの$RECYCLE.BIN・RECYCLER、デスクトップのTrash)
        /// </summary>
        public static bool CheckRecycle(string Folder)
        {
            // Trimming trailing separators makes C:\$RECYCLE.BIN\ give the name $RECYCLE.BIN
            // rather than an empty string.
            string Dir = Folder.TrimEnd('\\', '/');
            string Name = Path.GetFileName(Dir).ToUpper();
            return Name == "$RECYCLE.BIN" || Name == "RECYCLER" ||
                Dir == Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Trash");
        }
    }
}
