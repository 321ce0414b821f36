using System;
using NUnit.Framework;
using CSharpUtilities;

namespace AssemblyLoader
{
/// <summary>
/// This class provides unit tests for the <see cref="Loader"/> class.
/// </summary>
[TestFixture]
public class LoaderTest
{
	#region Class ctor

	/// <summary>
	/// Minimal ctor.
	/// </summary>
	public LoaderTest()
			: base()
	{
	}

	#endregion // Class ctor

	#region Nested Types
	public class TestType
	{
		public TestType() {}
	}
	#endregion // Nested Types

	#region Helper Methods

	/// <summary>
	/// Test filter to determine if a type is something we are monitoring specifically.
	/// </summary>
	/// <param name="type">Type to test for match.</param>
	/// <returns>True if it is a match, false otherwise.</returns>
	public bool IsTestType(Type type)
	{
		// Matches subclasses too, so any derived type exported by a loaded assembly counts as the
		// test type.
		return (typeof(TestType).IsAssignableFrom(type));
	}

	/// <summary>
	/// Handler return the type.
	/// </summary>
	/// <param name="sender">Sender of the event.</param>
	/// <param name="e">Event arguments.</param>
	public void HandleTypeLoaded(object sender, TypeLoadedEventArgs e)
	{
		if (IsTestType(e.LoadedType))
			ValidAssemblyTypeProcessed = true;
	}

	/// <summary>
	/// Set/get boolean whether AssemblyLoad was called by the assembly being loaded.
	/// </summary>
	static public bool ValidAssemblyLoadCalled
	{
		get;
		set;
	}
	/// <summary>
	/// Set/get boolean whether AssemblyMain was called by the assembly being loaded.
	/// </summary>
	static public bool ValidAssemblyMainCalled
	{
		get;
		set;
	}
	/// <summary>
	/// Set/get boolean whether TypeLoaded was called and the test type was processed.
	/// </summary>
	static public bool ValidAssemblyTypeProcessed
	{
		get;
		set;
	}

	/// <summary>
	/// Set/get boolean whether AssemblyInitializationCleanup was called by the assembly being loaded.
	/// </summary>
	static public bool ValidAssemblyInitializationCleanupCalled
	{
		get;
		set;
	}

	/// <summary>
	/// Set/get boolean whether AssemblyShutdown was called by the assembly being loaded.
	/// </summary>
	static public bool ValidAssemblyShutdownCalled
	{
		get;
		set;
	}

	/// <summary>
	/// Manager object being created each test.
	/// </summary>
	private Loader Loader
	{
		get;
		set;
	}

	#endregion // Helper Methods

	static readonly string ValidDirectory = @"dll\AssemblyLoader\TestData\ValidAssembly";
	static readonly string InvalidDirectory = @"dll\AssemblyLoader\TestData\InvalidAssembly";

	#region Test methods (matching setup)

	/// <summary>
	/// This method implements unit testing of the <see cref="SetUp"/> method.
	/// </summary>
	[SetUp]
	public void SetUp()
	{
		Loader = new Loader();
		// Suppress the message box and throw instead, so a load failure surfaces as an exception
		// the test can catch rather than blocking on a dialog.
		Loader.ShowMessageOnError = false;
		Loader.ThrowExceptionOnError = true;

		// The flags are static and survive between tests, so they must be reset before each one.
		ValidAssemblyLoadCalled = false;
		ValidAssemblyMainCalled = false;
		ValidAssemblyTypeProcessed = false;
		ValidAssemblyInitializationCleanupCalled = false;
		ValidAssemblyShutdownCalled = false;

		Loader.TypeLoaded += new EventHandler<TypeLoadedEventArgs>(HandleTypeLoaded);
	}

	/// <summary>
	/// This method implements unit testing of the <see cref="TearDown"/> method.
	/// </summary>
	[TearDown]
	public void TearDown()
	{
		// Loading with init methods already sets the event to null, so this removal may find no
		// handler to remove.
		Loader.TypeLoaded -= new EventHandler<TypeLoadedEventArgs>(HandleTypeLoaded);
	}

	#endregion // Test methods (matching setup)

	#region Test the methods in this class

	/// <summary>
	/// This method implements unit testing LoadAssembly(string)
	/// to ensure a valid assembly can be loaded.
	/// </summary>
	[Test]
	public void TestLoadAssembly()
	{
		// Each path from the collection is passed as a directory to search, so every listed folder
		// is scanned for assemblies matching the pattern.
		foreach (string test_file in new TestFileCollection(ValidDirectory))
		{
			Loader.LoadAssemblies(test_file, Loader.AssemblyPattern, true);
		}

		// The hooks set these static flags themselves, so they can only be read through static
		// members shared across tests.
		Assert.IsTrue(ValidAssemblyLoadCalled);
		Assert.IsTrue(ValidAssemblyMainCalled);
		Assert.IsTrue(ValidAssemblyTypeProcessed);
		Assert.IsTrue(ValidAssemblyInitializationCleanupCalled);
		// Shutdown hooks run only from ShutDownAssemblies, which also clears the cached list, so
		// this call must come after the load assertions.
		Loader.ShutDownAssemblies();
		Assert.IsTrue(ValidAssemblyShutdownCalled);
	}

	/// <summary>
	/// This method implements unit testing LoadAssembly(string)
	/// to ensure a valid assembly failure.
	/// </summary>
	[Test]
	public void TestLoadInvalidAssembly()
	{
		bool exception = false;
		try
		{
			// Any exception from any file counts as success; the test does not check which file or
			// which step failed.
			foreach (string test_file in new TestFileCollection(InvalidDirectory))
			{
				Loader.LoadAssemblies(test_file, Loader.AssemblyPattern, true);
			}
		}
		catch (Exception)
		{
			exception = true;
		}

		Assert.IsTrue(exception);
	}

	/// <summary>
	/// This method implements unit testing ReleaseTypeLoadedHandlers()
	/// to ensure release happens as expected
	/// </summary>
	[Test]
	public void TestReleaseTypeLoadedHandlers()
	{
		// Releasing before loading means no handler is attached when exported types are processed,
		// so the flag must stay false.
		Loader.ReleaseTypeLoadedHandlers();
		// Copy and run the load code from the first test to make sure it fails
		foreach (string test_file in new TestFileCollection(ValidDirectory))
		{
			Loader.LoadAssemblies(test_file, Loader.AssemblyPattern, true);
		}

		Assert.IsFalse(ValidAssemblyTypeProcessed);
	}

	#endregion // Test the methods in this class
}
} // namespace AssemblyLoader
