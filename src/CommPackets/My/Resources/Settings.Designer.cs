namespace CommPackets.My.Resources
{
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	[Microsoft.VisualBasic.HideModuleName]
	internal static class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		private static System.Globalization.CultureInfo resourceCulture;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					System.Resources.ResourceManager temp = new System.Resources.ResourceManager("CommPackets.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
	}
}

namespace CommPackets.My
{
	[Microsoft.VisualBasic.HideModuleName]
	[System.Diagnostics.DebuggerNonUserCode]
	internal static class MySettingsProperty
	{
		[System.ComponentModel.Design.HelpKeyword("My.Settings")]
		internal static global::CommPackets.Settings Settings
		{
			get
			{
				return global::CommPackets.Settings.Default;
			}
		}
	}
}
