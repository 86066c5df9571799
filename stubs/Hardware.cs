// Stand-in for the outside Hardware library (class System.Hardware). NetVersion and GCCollect do
// their work; the backlight and the Today screen belong to a handheld device, so here they are
// plain stand-ins that do nothing.
namespace System {
	public class Hardware {
		public string NetVersion {
			get { return Environment.Version.ToString(); }
		}

		public void GCCollect() {
			GC.Collect();
		}

		public void BackLightOn() {
		}

		public void BackLightNormal() {
		}

		public void ShowTodayScreen() {
		}
	}
}
