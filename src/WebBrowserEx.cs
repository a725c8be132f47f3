/*
 * Extends the WinForms browser control so handlers can see and cancel failed navigations. When the
 * control builds its event sink, a second sink is connected to the underlying ActiveX instance for
 * the DWebBrowserEvents2 dispinterface. It is disconnected before the base sink is torn down. Each
 * engine NavigateError call is wrapped in event arguments and raised on the control. The handler's
 * Cancel value is then copied back to the engine through the by-ref flag.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZenviVik
{
	/// <summary>
	/// A WebBrowser that also raises the engine's NavigateError event.
	/// </summary>
	public class WebBrowserEx : WebBrowser
	{
		AxHost.ConnectionPointCookie cookie;

		public event EventHandler<WebBrowserNavigateErrorEventArgs> NavigateError;

		protected override void CreateSink()
		{
			base.CreateSink();
			// The cookie holds the connection so DetachSink can undo it.
			cookie = new AxHost.ConnectionPointCookie(this.ActiveXInstance, new EventSink(this), typeof(DWebBrowserEvents2));
		}

		protected override void DetachSink()
		{
			// A null cookie makes a repeated or early detach a no-op.
			if (cookie != null)
			{
				cookie.Disconnect();
				cookie = null;
			}
			base.DetachSink();
		}

		/// <summary>
		/// Receives the engine's DWebBrowserEvents2 calls through its connection point.
		/// </summary>
		[ClassInterface(ClassInterfaceType.None)]
		class EventSink : StandardOleMarshalObject, DWebBrowserEvents2
		{
			readonly WebBrowserEx browser;

			public EventSink(WebBrowserEx browser)
			{
				this.browser = browser;
			}

			public void NavigateError(object pDisp, ref object url, ref object frame, ref object statusCode, ref bool cancel)
			{
				// The ref parameters arrive as boxed VARIANTs, so they are unboxed to string and
				// int here.
				WebBrowserNavigateErrorEventArgs e = new WebBrowserNavigateErrorEventArgs((string)url, (string)frame, (int)statusCode, cancel);
				browser.NavigateError?.Invoke(browser, e);
				// Writing back through ref is the only way the handler's choice reaches the
				// engine.
				cancel = e.Cancel;
			}
		}
	}

	public class WebBrowserNavigateErrorEventArgs : CancelEventArgs
	{
		public WebBrowserNavigateErrorEventArgs(string url, string frame, int statusCode, bool cancel) : base(cancel)
		{
			Url = url;
			Frame = frame;
			StatusCode = statusCode;
		}

		public string Url { get; }
		public string Frame { get; }
		public int StatusCode { get; }
	}

	[ComImport, Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface DWebBrowserEvents2
	{
		/// <summary>
		/// The dispatch id must match the engine's NavigateError member, or the call never arrives.
		/// </summary>
		[DispId(271)]
		void NavigateError([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object url, [In] ref object frame, [In] ref object statusCode, [In, Out] ref bool cancel);
	}
}
