using System;
using System.Windows.Forms;

namespace CW_FREAK_NET
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new FormMain());
		}
	}
}
