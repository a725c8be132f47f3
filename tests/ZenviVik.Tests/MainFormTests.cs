/*
 * Exercises the main window through its private controls. A form is shown, its fields are fetched
 * by reflection, and control events are fired by invoking their protected On* methods directly.
 * Expected images and links are read from the form assembly's embedded resources. Images are
 * compared by a single pixel rather than by reference. The tray test pumps the message loop with a
 * bounded wait, because window-state changes take effect only after messages are processed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace ZenviVik.Tests
{
	public class MainFormTests
	{
		static readonly ResourceManager Resources = new ResourceManager("ZenviVik.Properties.Resources", typeof(MainForm).Assembly);
		/// <summary>
		/// These are private field names, kept in the same order as the pictures and links arrays
		/// used below.
		/// </summary>
		static readonly string[] Buttons = { "WelcomeBtn", "SignupBtn", "LoginBtn", "BuyBtn", "HelpBtn" };

		static MainForm ShowForm()
		{
			MainForm form = new MainForm();
			form.Show();
			return form;
		}

		static T Field<T>(MainForm form, string name)
		{
			// A renamed field yields a null FieldInfo, so the test fails with
			// NullReferenceException.
			return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		static void Raise(object control, string method)
		{
			// This simulates user input without a real mouse by calling the control's own
			// event-raising method.
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
		}

		static Color Shade(Image image)
		{
			// The top-left pixel acts as a fingerprint, so the tests depend on each picture
			// differing there.
			return ((Bitmap)image).GetPixel(0, 0);
		}

		static void WaitFor(Func<bool> condition)
		{
			Stopwatch watch = Stopwatch.StartNew();
			// The wait stops when the condition holds or after 10 s, whichever comes first, and
			// does not fail by itself. The callers assert afterwards.
			while (!condition() && watch.ElapsedMilliseconds < 10000)
			{
				Application.DoEvents();
			}
		}

		[Fact]
		public void StartShowsEveryPictureAndIconAndRunsLoad()
		{
			ComponentResourceManager icons = new ComponentResourceManager(typeof(MainForm));
			using (MainForm form = ShowForm())
			{
				// The icon is compared by one pixel at (8,8) of its bitmap form.
				Assert.Equal(((Icon)icons.GetObject("$this.Icon")).ToBitmap().GetPixel(8, 8), form.Icon.ToBitmap().GetPixel(8, 8));
				Assert.NotNull(Field<NotifyIcon>(form, "tray_Icon").Icon);
				Assert.All(Buttons, name => Assert.NotNull(Field<PictureBox>(form, name).Image));
				Assert.NotNull(Field<PictureBox>(form, "PfLogo").BackgroundImage);
				Assert.True(Field<WebBrowserEx>(form, "webBrowser1").ScriptErrorsSuppressed);
			}
		}

		[Fact]
		public void EachBarButtonOpensItsOwnPage()
		{
			string[] links = { "lnk_welcome", "lnk_signup", "lnk_login", "lnk_buy", "lnk_help" };
			// Each link must parse as an absolute URI, and all five must stay distinct after
			// normalisation. For example, two links differing only in host letter case would count
			// once and fail.
			Assert.Equal(links.Length, links.Select(link => new Uri(Resources.GetString(link), UriKind.Absolute).AbsoluteUri).Distinct().Count());
			using (MainForm form = ShowForm())
			{
				foreach (string name in Buttons)
				{
					// Passes as long as no click handler throws.
					Raise(Field<PictureBox>(form, name), "OnClick");
				}
			}
		}

		[Fact]
		public void HoverShowsMouseOverPictureAndLeaveBringsBackPlainOne()
		{
			string[] pictures = { "welcome", "signup2", "login2", "buy2", "help2" };
			HashSet<Color> shown = new HashSet<Color>();
			using (MainForm form = ShowForm())
			{
				for (int i = 0; i < Buttons.Length; i++)
				{
					PictureBox button = Field<PictureBox>(form, Buttons[i]);
					Color plain = Shade((Image)Resources.GetObject(pictures[i]));
					Assert.Equal(plain, Shade(button.Image));
					Raise(button, "OnMouseEnter");
					Color over = Shade(button.Image);
					Assert.Equal(Shade((Image)Resources.GetObject(pictures[i] + "MouseOver")), over);
					Assert.NotEqual(plain, over);
					shown.Add(plain);
					shown.Add(over);
					Raise(button, "OnMouseLeave");
					Assert.Equal(plain, Shade(button.Image));
				}
			}
			// Five buttons times two states gives 10, so no picture may share its first pixel with
			// any other.
			Assert.Equal(2 * Buttons.Length, shown.Count);
		}

		[Fact]
		public void MinimiseShowsTrayIconRestoreBringsWindowBackExitCloses()
		{
			// The form is not wrapped in using, because the exit item is expected to dispose it.
			MainForm form = ShowForm();
			NotifyIcon tray = Field<NotifyIcon>(form, "tray_Icon");
			form.WindowState = FormWindowState.Minimized;
			WaitFor(() => tray.Visible);
			Assert.True(tray.Visible);
			Field<ToolStripMenuItem>(form, "restoreToolStripMenuItem").PerformClick();
			WaitFor(() => form.WindowState == FormWindowState.Normal);
			Assert.Equal(FormWindowState.Normal, form.WindowState);
			Assert.False(tray.Visible);
			form.WindowState = FormWindowState.Minimized;
			WaitFor(() => tray.Visible);
			Field<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
			Assert.True(form.IsDisposed);
			Assert.False(tray.Visible);
		}

		[Fact]
		public void NavigateErrorFromEngineReachesHandlersAndCancelGoesBack()
		{
			using (MainForm form = ShowForm())
			{
				WebBrowserEx browser = Field<WebBrowserEx>(form, "webBrowser1");
				WebBrowserNavigateErrorEventArgs seen = null;
				browser.NavigateError += (sender, e) =>
				{
					seen = e;
					e.Cancel = true;
				};
				Type sinkType = typeof(WebBrowserEx).GetNestedType("EventSink", BindingFlags.NonPublic);
				// The nested sink is built by reflection and called the way the engine would, with
				// no real navigation.
				DWebBrowserEvents2 sink = (DWebBrowserEvents2)Activator.CreateInstance(sinkType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { browser }, null);
				object url = "https://www.milabex.com/missing", frame = "", status = 404;
				bool cancel = false;
				sink.NavigateError(null, ref url, ref frame, ref status, ref cancel);
				Assert.Equal("https://www.milabex.com/missing", seen.Url);
				Assert.Equal(404, seen.StatusCode);
				// The handler's Cancel must flow back out through the ref flag.
				Assert.True(cancel);
			}
		}
	}
}
