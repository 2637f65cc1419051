/*
 * Gathers the files or folders beneath a directory by recursion into two synchronized lists owned
 * by the instance. Results accumulate across calls, so a second listFiles call on the same
 * instance adds duplicates.
 */
using System.IO;
using System.Collections;

namespace WebsiteMonitor.lib
{
	public class RecursiveList
	{
		private System.Collections.ArrayList fileList = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
		private System.Collections.ArrayList folderList = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
		
		public virtual ArrayList FileList
		{
			get
			{
				return fileList;
			}
			
		}
		public virtual ArrayList FolderList
		{
			get
			{
				return folderList;
			}
			
		}
		
		public virtual void listFiles(FileInfo root)
		{
			// A null or nonexistent root adds nothing; only non-directory entries are collected,
			// at any depth.
			if (root != null && System.IO.Directory.Exists(root.FullName))
			{
				FileInfo[] f = SupportClass1.FileSupport.GetFiles(root);
				for (int x = 0; x < f.Length; x++)
				{
					if (System.IO.Directory.Exists(f[x].FullName))
					{
						listFiles(f[x]);
					}
					else
					{
						fileList.Add(f[x]);
					}
				}
			}
		}
		public virtual void listFolders(FileInfo root)
		{
			if (root != null && System.IO.Directory.Exists(root.FullName))
			{
				FileInfo[] f = SupportClass1.FileSupport.GetFiles(root);
				for (int x = 0; x < f.Length; x++)
				{
					if (System.IO.Directory.Exists(f[x].FullName))
					{
						// A folder is added before its own subfolders, giving parent-first order.
						folderList.Add(f[x]);
						listFolders(f[x]);
					}
				}
			}
		}
	}
}
