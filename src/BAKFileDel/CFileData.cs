/*
 * Holds one found file: its full path, name and folder, two times kept as display text, and its
 * size in bytes, all set once by the constructor.
 */
using System;
using System.Windows.Forms;

namespace BAKファイル削除 {
	/////////////////////////////////////////////////////////////////////////////////////////////////
	// CFileData
	/////////////////////////////////////////////////////////////////////////////////////////////////
	class CFileData {
		internal string FullName;
		internal string Name;
		internal string DirectoryName;
		internal string LastWriteTime;
		internal string BackupTime;
		/// <summary>
		/// Int64 so that sizes past 2 GB still fit.
		/// </summary>
		internal Int64  Length;
		//-------------------------------------------------------------------------------------------
		internal CFileData(string _FullName, string _Name, string _DirectoryName, string _LastWriteTime, string _BackupTime, Int64 _Length) {
			FullName = _FullName;
			Name = _Name;
			DirectoryName = _DirectoryName;
			LastWriteTime = _LastWriteTime;
			BackupTime = _BackupTime;
			Length = _Length;
		}
	}
}
