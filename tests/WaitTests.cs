using System;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class SmokeTests
	{
		[Fact]
		public void Loads()
		{
			Assert.NotNull(typeof(TeltaZo.CursorWait).Assembly);
		}
	}
}
