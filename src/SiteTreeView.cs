using System.IO;
using System.Windows.Forms;

namespace WebsiteMonitor
{
	/// <summary>
	/// The tree of sites: the sites folder as the root node, its sub-folders and site files below
	/// it. A node's FullPath names its file or folder relative to the data folder.
	/// </summary>
	public class SiteTreeView : TreeView
	{
		private WebsiteMonitor websiteMonitor;

		public SiteTreeView(WebsiteMonitor wb)
		{
			websiteMonitor = wb;
			PathSeparator = lib.Paths.dir_sep;
			HideSelection = false;
		}

		public void Load(string folder)
		{
			BeginUpdate();
			Nodes.Clear();
			DirectoryInfo root = new DirectoryInfo(folder);
			TreeNode rootNode = new TreeNode(root.Name);
			addChildren(rootNode, root);
			Nodes.Add(rootNode);
			ExpandAll();
			EndUpdate();
		}

		private void addChildren(TreeNode node, DirectoryInfo folder)
		{
			foreach (FileInfo entry in SupportClass1.FileSupport.GetFiles(new FileInfo(folder.FullName)))
			{
				TreeNode child = new TreeNode(entry.Name);
				if (Directory.Exists(entry.FullName))
				{
					addChildren(child, new DirectoryInfo(entry.FullName));
				}
				node.Nodes.Add(child);
			}
		}
	}
}
