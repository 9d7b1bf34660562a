using System;
using System.Threading;
using System.Windows.Forms;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class WaitTests
	{
		[Fact]
		public void Probe()
		{
			using (var form = new Form())
			{
				form.Show();
				var prev = Cursor.Current;
				using (new CursorWait())
				{
					Thread.Sleep(500);
					Assert.Same(Cursors.WaitCursor, Cursor.Current);
				}
			}
		}
	}
}
