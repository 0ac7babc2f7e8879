/*
 * Flashes a form's caption and taskbar button through the Win32 FlashWindowEx call until the
 * window comes to the foreground. FlashWindowEx(Form) fills the native structure and returns the
 * call's result.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FolderMerger16
{
	public static class FlashWin
	{
		[StructLayout(LayoutKind.Sequential)]
		private struct FLASHWINFO
		{
			public uint cbSize;
			public IntPtr hwnd;
			public uint dwFlags;
			public uint uCount;
			public uint dwTimeout;
		}

		// FLASHW_ALL flashes the caption and the taskbar button, FLASHW_TIMERNOFG until the window
		// comes to the foreground.
		private const uint FLASHW_ALL = 3;

		private const uint FLASHW_TIMERNOFG = 12;

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

		public static bool FlashWindowEx(Form form)
		{
			FLASHWINFO flashwinfo = new FLASHWINFO();
			// The native call reads cbSize to learn the structure's size, so it must be the
			// marshalled size.
			flashwinfo.cbSize = Convert.ToUInt32(Marshal.SizeOf(flashwinfo));
			flashwinfo.hwnd = form.Handle;
			flashwinfo.dwFlags = FLASHW_ALL | FLASHW_TIMERNOFG;
			// The largest count keeps the flashing going until the window reaches the foreground.
			// A timeout of 0 uses the default cursor blink rate.
			flashwinfo.uCount = uint.MaxValue;
			flashwinfo.dwTimeout = 0;
			return FlashWindowEx(ref flashwinfo);
		}
	}
}
