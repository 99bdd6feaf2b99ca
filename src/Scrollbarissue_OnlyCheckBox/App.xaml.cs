/*
 * Starts the WPF application by hand: Main creates the App, sets Window1.xaml as its startup
 * window, then runs it.
 */
using System;
using System.Windows;

namespace Scrollbarissue_OnlyCheckBox
{
	/// <summary>
	/// This is the main application class.
	/// </summary>
	public partial class App : System.Windows.Application
	{
		#region InitializeComponent

		public void InitializeComponent()
		{
			this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
		}
		#endregion

		#region Main

		[STAThread()]
		public static void Main()
		{
			App app = new App();
			// The startup window must be set before Run, because Run opens the window that
			// StartupUri names.
			app.InitializeComponent();
			app.Run();
		}
		#endregion
	}
}
