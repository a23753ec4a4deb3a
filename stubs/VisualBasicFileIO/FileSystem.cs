// Stand-in for Microsoft.VisualBasic.FileIO.FileSystem (not in Mono on Linux): only DeleteFile, which BAKファイル削除 calls.
// The recycle bin here is the desktop's trash, laid out as the freedesktop.org trash specification says:
// the file goes to Trash/files and a .trashinfo with its old place to Trash/info, so that it can be restored.
namespace Microsoft.VisualBasic.FileIO
{
    using System;
    using System.IO;

    public static class FileSystem
    {
        /// <summary>
        /// showUI is ignored here, so no dialog ever appears; the library, given OnlyErrorDialogs,
        /// shows a dialog when deletion fails.
        /// </summary>
        public static void DeleteFile(string file, UIOption showUI, RecycleOption recycle)
        {
            if (File.Exists(file) == false)
                throw new FileNotFoundException("Could not find file '" + file + "'.", file);
            if (recycle == RecycleOption.DeletePermanently)
            {
                File.Delete(file);
                return;
            }
            string trash = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Trash");
            Directory.CreateDirectory(Path.Combine(trash, "files"));
            Directory.CreateDirectory(Path.Combine(trash, "info"));
            string name = Path.GetFileName(file);
            for (int i = 2; File.Exists(Path.Combine(trash, "info", name + ".trashinfo")); i++)
                name = Path.GetFileNameWithoutExtension(file) + "." + i + Path.GetExtension(file);
            File.WriteAllText(Path.Combine(trash, "info", name + ".trashinfo"),
                "[Trash Info]\nPath=" + Uri.EscapeUriString(Path.GetFullPath(file)) + "\nDeletionDate=" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\n");
            File.Move(file, Path.Combine(trash, "files", name));
        }
    }
}
