namespace ZenviVik.Properties
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new global::System.Resources.ResourceManager("ZenviVik.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Bitmap welcome
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("welcome");
			}
		}

		internal static global::System.Drawing.Bitmap welcomeMouseOver
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("welcomeMouseOver");
			}
		}

		internal static global::System.Drawing.Bitmap signup2
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("signup2");
			}
		}

		internal static global::System.Drawing.Bitmap signup2MouseOver
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("signup2MouseOver");
			}
		}

		internal static global::System.Drawing.Bitmap login2
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("login2");
			}
		}

		internal static global::System.Drawing.Bitmap login2MouseOver
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("login2MouseOver");
			}
		}

		internal static global::System.Drawing.Bitmap buy2
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("buy2");
			}
		}

		internal static global::System.Drawing.Bitmap buy2MouseOver
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("buy2MouseOver");
			}
		}

		internal static global::System.Drawing.Bitmap help2
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("help2");
			}
		}

		internal static global::System.Drawing.Bitmap help2MouseOver
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("help2MouseOver");
			}
		}

		internal static global::System.Drawing.Bitmap milabex_logo_medium
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("milabex_logo_medium");
			}
		}

		internal static string error
		{
			get
			{
				return ResourceManager.GetString("error");
			}
		}

		internal static string lnk_welcome
		{
			get
			{
				return ResourceManager.GetString("lnk_welcome");
			}
		}

		internal static string lnk_signup
		{
			get
			{
				return ResourceManager.GetString("lnk_signup");
			}
		}

		internal static string lnk_login
		{
			get
			{
				return ResourceManager.GetString("lnk_login");
			}
		}

		internal static string lnk_buy
		{
			get
			{
				return ResourceManager.GetString("lnk_buy");
			}
		}

		internal static string lnk_help
		{
			get
			{
				return ResourceManager.GetString("lnk_help");
			}
		}
	}
}
