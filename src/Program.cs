/*
 * Starts the single-threaded UI message loop on the main window.
 */
using System;
using System.Windows.Forms;

namespace ZenviVik
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
