using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace Taiyo.Tests {
	/// <summary>
	/// One test a job of shared/JOBS.md, through the program as it joins itself.
	/// </summary>
	public class JobTests {
		[Fact]
		public void Start_ReadsSettingsAndShowsMainForm() {
			using (Program program = Program.StartTokyo()) {
				Assert.Null(program.Failure);
				Assert.Same(program.Get<CEnhancedForm>("__main_frmmain"), program.Main.mainForm);
				Assert.Equal("139.69", program.Text("__main_txtlong"));
				Assert.Equal("9", program.Text("__main_txtzt"));
				Assert.False(program.Ui(() => program.Get<Form>("__main_frmsetting").Visible));
				Assert.Equal(30, program.Get<System.Collections.ArrayList>("__main_ilphases").Count);
				// FormLib's Tahoma, half a point below the 9 pt the label was given.
				Font font = program.Ui(() => program.Get<Control>("__main_labriseset").Font);
				Assert.Equal(8.5f, font.Size);
				Assert.StartsWith("Azm ", program.Text("__main_imgbuttaz"));
			}
		}
	}
}
