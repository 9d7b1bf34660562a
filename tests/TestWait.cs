using System;
using System.Diagnostics;
using System.Threading;

namespace BaseLibNet2020.Tests
{
	/// <summary>
	/// Polls a condition, for results that other threads produce.
	/// </summary>
	internal static class TestWait
	{
		internal static bool Until(Func<bool> condition, int milliseconds = 10000)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!condition())
			{
				if (watch.ElapsedMilliseconds > milliseconds)
					return false;
				Thread.Sleep(10);
			}
			return true;
		}
	}
}
