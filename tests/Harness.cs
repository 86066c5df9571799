using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Taiyo.Tests {
	/// <summary>
	/// The real program, started as Main starts it (its constructor, on an STA thread of its own),
	/// and reached on its UI thread through its forms, controls and subs.
	/// </summary>
	public sealed class Program : IDisposable {
		public static readonly string Folder = Path.GetDirectoryName(typeof(b4p).Assembly.Location);
		public static readonly string IniPath = Path.Combine(Folder, "taiyo.ini");
		public readonly b4p Main;
		private readonly Thread thread;
		public Exception Failure;

		/// <summary>
		/// Starts the program with a settings file of these five lines (longitude, latitude, time
		/// zone, city row, altitude), or with none when lines is null.
		/// </summary>
		public static Program Start(params string[] lines) {
			if (lines == null) {
				File.Delete(IniPath);
			}
			else {
				File.WriteAllLines(IniPath, lines);
			}
			return new Program();
		}

		/// <summary>Tokyo: 139.69 E, 35.69 N, UT+9.</summary>
		public static Program StartTokyo() {
			return Start("139.69", "35.69", "9", "0", "40");
		}

		private Program() {
			// The constructor is run on an object made beforehand, so that the test holds the
			// program while the constructor blocks in its message loop.
			Main = (b4p)FormatterServices.GetUninitializedObject(typeof(b4p));
			ConstructorInfo constructor = typeof(b4p).GetConstructor(new[] { typeof(string[]) });
			thread = new Thread(() => {
				try {
					constructor.Invoke(Main, new object[] { new string[0] });
				}
				catch (Exception e) {
					Failure = e;
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!(Main.mainForm != null && Main.mainForm.IsHandleCreated && Main.tdRunning != null)) {
				Assert.True(DateTime.Now < end && thread.IsAlive, "the program did not show its main form");
				Thread.Sleep(50);
			}
			Ui(() => { });
		}

		public bool Running {
			get { return thread.IsAlive; }
		}

		public void Ui(Action action) {
			Main.mainForm.Invoke(action);
		}

		public T Ui<T>(Func<T> func) {
			return (T)Main.mainForm.Invoke(func);
		}

		public T Get<T>(string name) {
			return (T)Main.htControls[name];
		}

		public string Text(string name) {
			return Ui(() => Get<Control>(name).Text);
		}

		/// <summary>Runs a sub by its name in htSubs, as the program calls it.</summary>
		public string Call(string sub, params string[] args) {
			return Ui(() => (string)((Delegate)Main.htSubs[sub]).DynamicInvoke(args));
		}

		/// <summary>A click on a menu item, button or image button, through its own event.</summary>
		public void Click(string name) {
			object target = Main.htControls[name];
			Ui(() => {
				if (target is MenuItem) {
					((MenuItem)target).PerformClick();
				}
				else {
					Raise(target, typeof(Control), "OnClick", EventArgs.Empty);
				}
			});
		}

		public void Tick(string timer) {
			Ui(() => Raise(Main.htControls[timer], typeof(System.Windows.Forms.Timer), "OnTick", EventArgs.Empty));
		}

		public void MouseDown(string form, int x, int y) {
			Ui(() => Raise(Main.htControls[form], typeof(Control), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)));
		}

		private static void Raise(object target, Type type, string method, EventArgs e) {
			type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
		}

		/// <summary>Closes a form as its close box does.</summary>
		public void Close(string form) {
			Ui(() => Get<Form>(form).Close());
		}

		public Color Pixel(string form, int x, int y) {
			return Ui(() => Get<CEnhancedForm>(form).bitmap.GetPixel(x, y));
		}

		/// <summary>
		/// Answers the next message box with that result, from another thread, while the test's own
		/// action waits on it; Text then gives the box's message.
		/// </summary>
		public Answer Expect(DialogResult result) {
			return new Answer(this, form => {
				if (form.GetType().Name != "MessageBoxForm") {
					return null;
				}
				string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				form.DialogResult = result;
				return text;
			});
		}

		/// <summary>Types the text into the next input dialog and presses OK.</summary>
		public Answer Type(string text) {
			return new Answer(this, form => {
				foreach (Control control in form.Controls) {
					if (control is TextBox && form.AcceptButton != null) {
						control.Text = text;
						((Button)form.AcceptButton).PerformClick();
						return form.Text;
					}
				}
				return null;
			});
		}

		public sealed class Answer {
			private readonly ManualResetEvent done = new ManualResetEvent(false);
			private string text;

			public Answer(Program program, Func<Form, string> handle) {
				new Thread(() => {
					DateTime end = DateTime.Now.AddSeconds(30);
					while (text == null && DateTime.Now < end && program.Running) {
						Thread.Sleep(100);
						try {
							program.Main.mainForm.Invoke((Action)(() => {
								Form[] forms = new Form[Application.OpenForms.Count];
								((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
								foreach (Form form in forms) {
									if (text == null && form.Visible && !(form is CEnhancedForm)) {
										text = handle(form);
									}
								}
							}));
						}
						catch (ObjectDisposedException) {
						}
						catch (InvalidOperationException) {
						}
					}
					done.Set();
				}) { IsBackground = true }.Start();
			}

			public string Text {
				get {
					done.WaitOne(35000);
					return text;
				}
			}
		}

		/// <summary>Ends the program without its question, as an error's No does.</summary>
		public void Dispose() {
			if (thread.IsAlive && !Main.quitFlag) {
				Ui(() => {
					Main.quitFlag = true;
					Main.mainForm.Close();
				});
			}
			thread.Join(20000);
		}
	}
}
