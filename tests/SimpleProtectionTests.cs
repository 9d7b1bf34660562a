using System;
using System.IO;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class SimpleProtectionTests
	{
		[Fact]
		public void WithNoUnlockKeyTheLicenceFailsAndHasNoModule()
		{
			SimpleProtection licence = new SimpleProtection { moduleKey = "00-41" };
			Assert.False(licence.isOk);
			Assert.False(licence.HasModule("s1"));
		}

		[Fact]
		public void AKeyOfAnotherLengthIsRefusedAndOneOfTheRightLengthIsNeverTakenWithoutTheMachineId()
		{
			Assert.False(new SimpleProtection { unlockKey = "00-00-00-00" }.isOk);
			Assert.False(new SimpleProtection { unlockKey = "00-00-00-00-00-00-00-00-00" }.isOk);
			// A key of the right length is compared with one made from the machine id. Under Mono
			// there is no drive to make it from (no WMI, no system folder): the id, the key text and
			// the check all fail, every time they are asked.
			SimpleProtection licence = new SimpleProtection { unlockKey = "00-00-00-00-00-00-00-00" };
			Assert.ThrowsAny<Exception>(() => licence.isOk);
			Assert.ThrowsAny<Exception>(() => licence.key);
			Assert.ThrowsAny<Exception>(() => licence.key);
		}

		[Fact]
		public void SaveAndLoadCarryTheKeysThroughAFile()
		{
			string file = Path.GetTempFileName();
			try {
				new SimpleProtection { unlockKey = "0A-1B-2C-3D-4E-5F-60-71", moduleKey = "41-00-42-00" }.Save(file);
				SimpleProtection loaded = SimpleProtection.Load(file);
				Assert.Equal("0A-1B-2C-3D-4E-5F-60-71", loaded.unlockKey);
				Assert.Equal("41-00-42-00", loaded.moduleKey);

				// A file that cannot be read gives a licence with no keys.
				File.WriteAllText(file, "<other/>");
				Assert.Null(SimpleProtection.Load(file).unlockKey);
			} finally {
				File.Delete(file);
			}
		}
	}
}
