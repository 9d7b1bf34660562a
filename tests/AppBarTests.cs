/*
 * Checks the docking bar from outside by showing test bars on chosen edges, probing the shell's
 * list of bars through SHAppBarMessage, and comparing each bar's size with a 0.25 share of the
 * primary screen. A bar on an edge registers and is removed on Close, while a bar on no edge, or
 * one not asking to register, keeps its 200 by 100 bounds.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class AppBarTests
	{
		/// <summary>
		/// Each test picks the edge and whether to register; the bounds set here are the ones an
		/// unregistered bar should keep.
		/// </summary>
		class Bar : AppBar
		{
			readonly Edge dock;
			readonly bool register;
			public Bar(Edge dock, bool register = true)
			{
				this.dock = dock;
				this.register = register;
				ShowInTaskbar = false;
				StartPosition = FormStartPosition.Manual;
				Bounds = new Rectangle(50, 50, 200, 100);
			}
			protected override Edge edge => dock;
			protected override double percentageSize => 0.25;
			public override bool mustRegister => register;
		}

		struct Rect { public int left, top, right, bottom; }

		/// <summary>
		/// The fields follow the shell's APPBARDATA layout in order and type, since the struct goes
		/// by reference to native code.
		/// </summary>
		struct AppBarData
		{
			public int cbSize;
			public IntPtr hWnd;
			public int uCallbackMessage;
			public int uEdge;
			public Rect rc;
			public IntPtr lParam;
		}

		// The shell (here its stand-in) that the bars register with.
		[DllImport("libwin32stub.so")]
		static extern uint SHAppBarMessage(int message, ref AppBarData data);

		/// <summary>Whether the shell holds the window as a bar: it refuses to register a window twice.</summary>
		static bool Registered(IntPtr window)
		{
			var data = new AppBarData { cbSize = Marshal.SizeOf(typeof(AppBarData)), hWnd = window };
			// Message 0 asks to register the window, and a result of 0 means the shell refused, so
			// the window was already a bar.
			if (SHAppBarMessage(0, ref data) == 0) return true;
			// The probe has just registered the window itself, so message 1 removes it again and
			// leaves the shell as it was.
			SHAppBarMessage(1, ref data);
			return false;
		}

		[Fact]
		public void ABarDockedToAnEdgeRegistersTakesItsShareOfTheScreenAndUnregistersWhenClosed()
		{
			Size screen = SystemInformation.PrimaryMonitorSize;
			using (var left = new Bar(AppBar.Edge.Left))
			using (var bottom = new Bar(AppBar.Edge.Bottom))
			{
				left.Show();
				bottom.Show();
				Application.DoEvents();
				// The handles are read while the windows exist, so the checks after Close probe
				// those same windows.
				IntPtr leftWindow = left.Handle, bottomWindow = bottom.Handle;

				Assert.True(Registered(leftWindow));
				// The share is truncated: on a screen 1024 pixels wide, a left bar is 256 pixels
				// wide.
				Assert.Equal((int)(screen.Width * 0.25), left.Width);
				Assert.True(Registered(bottomWindow));
				Assert.Equal((int)(screen.Height * 0.25), bottom.Height);

				left.Close();
				bottom.Close();
				Assert.False(Registered(leftWindow));
				Assert.False(Registered(bottomWindow));
			}
		}

		[Fact]
		public void ABarOnNoEdgeOrNotToRegisterKeepsItsSizeUnregistered()
		{
			using (var none = new Bar(AppBar.Edge.None))
			using (var unregistered = new Bar(AppBar.Edge.Left, register: false))
			{
				none.Show();
				unregistered.Show();
				Application.DoEvents();
				Assert.False(Registered(none.Handle));
				Assert.Equal(new Size(200, 100), none.Size);
				Assert.False(Registered(unregistered.Handle));
				Assert.Equal(new Size(200, 100), unregistered.Size);
			}
		}
	}
}
