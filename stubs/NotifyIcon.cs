// Stand-in for the outside NotifyIcon library (namespace NotifyIconNS), used by the device branch
// of __main_app_start: a small replacement handing the work on to the Windows Forms tray icon.
namespace NotifyIconNS {
	using System;

	public class NotifyIcon {
		public event EventHandler Click;

		// Puts the icon in the tray; a click on it raises Click with this object as the sender.
		public void Add() {
			System.Windows.Forms.NotifyIcon icon = new System.Windows.Forms.NotifyIcon();
			icon.Icon = System.Drawing.SystemIcons.Application;
			icon.Click += delegate(object sender, EventArgs e) {
				if (Click != null) {
					Click(this, e);
				}
			};
			icon.Visible = true;
		}
	}
}
