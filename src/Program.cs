/*
 * Starts the program by running the SPS window as the message loop.
 */
using System;
using System.Windows.Forms;

namespace SPS
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new SPS());
		}
	}
}
