using AssemblyLoader;

namespace ValidAssembly
{
	/// <summary>The type LoaderTest watches for in the TypeLoaded event.</summary>
	public class ValidTestType : LoaderTest.TestType
	{
	}

	/// <summary>The hooks the loader calls; each marks its call in LoaderTest.</summary>
	public static class ValidPlugin
	{
		public static void AssemblyLoad()
		{
			LoaderTest.ValidAssemblyLoadCalled = true;
		}

		public static void AssemblyMain()
		{
			LoaderTest.ValidAssemblyMainCalled = true;
		}

		public static void AssemblyInitializationCleanup()
		{
			LoaderTest.ValidAssemblyInitializationCleanupCalled = true;
		}

		public static void AssemblyShutdown()
		{
			LoaderTest.ValidAssemblyShutdownCalled = true;
		}
	}
}
