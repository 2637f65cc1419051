namespace WebsiteMonitor.Properties
{
	/// <summary>
	/// Strongly typed access to the images in Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new global::System.Resources.ResourceManager("WebsiteMonitor.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		private static global::System.Drawing.Bitmap image(string name)
		{
			return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name);
		}

		internal static global::System.Drawing.Bitmap arrow_right2 { get { return image("arrow_right2"); } }
		internal static global::System.Drawing.Bitmap clock { get { return image("clock"); } }
		internal static global::System.Drawing.Bitmap copy { get { return image("copy"); } }
		internal static global::System.Drawing.Bitmap cursor { get { return image("cursor"); } }
		internal static global::System.Drawing.Bitmap cut { get { return image("cut"); } }
		internal static global::System.Drawing.Bitmap delete { get { return image("delete"); } }
		internal static global::System.Drawing.Bitmap doc { get { return image("doc"); } }
		internal static global::System.Drawing.Bitmap doc_edit { get { return image("doc_edit"); } }
		internal static global::System.Drawing.Bitmap dollar24 { get { return image("dollar24"); } }
		internal static global::System.Drawing.Bitmap favorites_add { get { return image("favorites_add"); } }
		internal static global::System.Drawing.Bitmap favorites_remove { get { return image("favorites_remove"); } }
		internal static global::System.Drawing.Bitmap folder { get { return image("folder"); } }
		internal static global::System.Drawing.Bitmap help24 { get { return image("help24"); } }
		internal static global::System.Drawing.Bitmap house24 { get { return image("house24"); } }
		internal static global::System.Drawing.Bitmap key { get { return image("key"); } }
		internal static global::System.Drawing.Bitmap log_out24 { get { return image("log_out24"); } }
		internal static global::System.Drawing.Bitmap ok { get { return image("ok"); } }
		internal static global::System.Drawing.Bitmap refresh { get { return image("refresh"); } }
		internal static global::System.Drawing.Bitmap right4 { get { return image("right4"); } }
		internal static global::System.Drawing.Bitmap scroll { get { return image("scroll"); } }
		internal static global::System.Drawing.Bitmap speaker24 { get { return image("speaker24"); } }
		internal static global::System.Drawing.Bitmap stop { get { return image("stop"); } }
		internal static global::System.Drawing.Bitmap task_edit { get { return image("task_edit"); } }
		internal static global::System.Drawing.Bitmap trash_full { get { return image("trash_full"); } }
		internal static global::System.Drawing.Bitmap web { get { return image("web"); } }
		internal static global::System.Drawing.Bitmap web_search { get { return image("web_search"); } }
	}
}
