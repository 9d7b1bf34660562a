using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class ReferenceLoaderTests
	{
		static Delegate[] Handlers()
		{
			// The domain keeps its AssemblyResolve handlers in a private field (Mono: AssemblyResolve).
			var f = typeof(AppDomain).GetField("AssemblyResolve", BindingFlags.Instance | BindingFlags.NonPublic)
				?? typeof(AppDomain).GetField("_AssemblyResolve", BindingFlags.Instance | BindingFlags.NonPublic);
			var d = (Delegate)f.GetValue(AppDomain.CurrentDomain);
			return d == null ? new Delegate[0] : d.GetInvocationList();
		}

		[Fact]
		public void LoadingTheLibraryInstallsHandlersThatLetUnknownNamesFallThrough()
		{
			// Mono runs the library's module initializer when the first of its types is set up.
			var library = new TeltaZo.BindingList<object>().GetType().Assembly;
			var ours = Handlers().Where(h => h.Method.DeclaringType.Assembly == library).ToArray();
			Assert.Equal(2, ours.Length);
			Assert.All(ours, h => Assert.Equal("BaseLibNet2020.ReferenceLoader", h.Method.DeclaringType.FullName));

			var args = new ResolveEventArgs("NoSuchAssembly, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
			Assert.All(ours, h => Assert.Null(h.DynamicInvoke(null, args)));
			Assert.Throws<FileNotFoundException>(() => Assembly.Load("NoSuchAssembly, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
		}
	}
}
