/*
 * Declares Win32 calls from user32.dll and winmm.dll as static extern methods, with the constants
 * callers pass to them. They move a window, read the screen work area, play a sound file and
 * remove items from a window's system menu.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace QuoteTradeView.Library
{
	/// <summary>
	/// 指标预警系统-Api函数集合
	/// </summary>
	public class AlertSystemApi
	{
		#region 移动窗口

		/// <summary>
		/// 移动窗口位置-API方法
		/// </summary>
		/// <param name="hwnd"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="nWidth"></param>
		/// <param name="nHeight"></param>
		/// <param name="bRepaint"></param>
		/// <returns></returns>
		[DllImport("user32.dll")]
		public static extern int MoveWindow(int hwnd, int x, int y, int nWidth, int nHeight, int bRepaint);

		/// <summary>
		/// These are flags for PlaySound's fdwSound argument: together they treat pszSound as a
		/// file path and return without waiting for playback.
		/// </summary>
		public const int SND_FILENAME = 0x00020000;
		public const int SND_ASYNC = 1;

		//获取屏幕工作区大小函数参数  
		public const int SPI_GETWORKAREA = 48;
		//获取屏幕工作区大小
		[DllImport("user32.dll ")]
		public static extern int SystemParametersInfo(int uAction, int uParam, ref Rectangle rc, int fuWinIni);
		//Play MyWav
		[DllImport("winmm.dll")]
		public static extern bool PlaySound(string pszSound, int hmod, int fdwSound);

		//允许更改最大化和最小化按钮
		[DllImport("user32.dll")]
		public static extern IntPtr GetSystemMenu(IntPtr hwnd, bool bRevert);

		[DllImport("user32.dll")]
		public static extern bool DeleteMenu(IntPtr hMenu, uint uPosition, uint uFlags);

		/// <summary>
		/// Used with DeleteMenu and MF_BYCOMMAND, so uPosition is read as the Move command ID on
		/// the handle GetSystemMenu returns.
		/// </summary>
		public const uint SC_MOVE = 0xF010;
		public const uint MF_BYCOMMAND = 0x00000000;
		#endregion
	}
}
