using System;
using System.IO;
using Arch;
using Xunit;

namespace Tests
{
	public class ArchTests
	{
		[Fact]
		public void SystemLogWritesAndDeletes()
		{
			var log = SystemLog.Instance;
			Assert.Equal("a 1", log.Info("a {0}", 1));
		}
	}
}
