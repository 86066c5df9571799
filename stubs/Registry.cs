// Stand-in for the outside Registry library: a small replacement written from its callers,
// handing the work on to Microsoft.Win32.Registry (which Mono keeps in files).
namespace Registry {
	using Microsoft.Win32;

	public class Registry {
		private RegistryKey root = Microsoft.Win32.Registry.CurrentUser;

		// 0x80000001 is the current user, 0x80000002 the local machine.
		public void RootKey(uint key) {
			root = key == 0x80000002u ? Microsoft.Win32.Registry.LocalMachine : Microsoft.Win32.Registry.CurrentUser;
		}

		// The value, or null where the key or the value is absent.
		public object GetValue(string subKey, string name) {
			RegistryKey key = root.OpenSubKey(subKey);
			return key == null ? null : key.GetValue(name);
		}

		public void SetStringValue(string subKey, string name, string value) {
			root.CreateSubKey(subKey).SetValue(name, value);
		}

		public void CreateSubKey(string parent, string subKey) {
			root.CreateSubKey(parent == "" ? subKey : parent + "\\" + subKey);
		}
	}
}
