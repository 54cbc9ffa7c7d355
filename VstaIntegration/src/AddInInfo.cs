/*
 * Describes one plug-in that has been found. It holds facts read from its DLL, the entry point
 * once it has started, and a status. The Loaded and IsLoadError flags are both worked out from
 * that status.
 */
namespace ObleTia.WelnoRex.VstaIntegration
{
	public class AddInInfo
	{
		public string Name { get; set; }
		public string Location { get; set; }
		public bool Loaded
		{
			get
			{
				// Only a plug-in that started against the current library counts as loaded. Every
				// other status reads false here, including the error statuses.
				if (AddInStatus == AddInStatus.NoRuntime)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		public bool IsLoadError
		{
			get
			{
				// NotLoaded is the one status that is neither loaded nor an error.
				if (AddInStatus == AddInStatus.LoadError || AddInStatus == AddInStatus.OldVersionNoRuntimeV2 || AddInStatus == AddInStatus.OldVersionProxyV2 || AddInStatus == AddInStatus.OldVersionProxyV1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		public ObleTia.WelnoRex.IEntryPoint AddIn { get; set; }
		public AddInStatus AddInStatus { get; set; }
		public System.Version Version { get; set; }
		public System.DateTime LastWriteTime { get; set; }
		public string Description { get; set; }
		public string Comment { get; set; }
		public string CompanyName { get; set; }
		public string LegalCopyright { get; set; }
		public System.DateTime LastLoaded { get; set; }
		public int LoadBehavior { get; set; }
		public string OptionsPath { get; set; }


		/// <summary>
		/// 初期化
		/// </summary>
		public AddInInfo()
		{
			// A new entry has no entry point and is switched off for automatic start.
			AddIn = null;
			LoadBehavior = 0;
			AddInStatus = AddInStatus.NotLoaded;
		}
		
	}
}
