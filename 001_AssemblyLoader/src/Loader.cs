using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Collections.Generic;
using ManagedServices;
using CSharpUtilities;

namespace AssemblyLoader
{
/// <summary>
/// Loader class to process initialization of assemblies.
///
/// Assemblies in specified directories will be loaded and initialized.
///
/// Loaded assemblies may expose public static methods named "AssemblyMain",
/// "AssemblyLoad", "AssemblyInitializationCleanup" and "AssemblyShutdown".
/// Each may either accept a single parameter of type Loader or take no parameters.
/// </summary>
public class Loader
{
	#region Helper Variables

	/// <summary>
	/// Pattern to obtain all assemblies.
	/// </summary>
	static public readonly string AssemblyPattern = "*.dll";

	/// <summary>
	/// Pattern to obtain all MaxScript assemblies.
	/// </summary>
	static public readonly string MaxscriptAssemblyPattern = "*.dlx";

	/// <summary>
	/// The entry point of an assembly is marked as the following static method name.
	/// </summary>
	private static readonly string AssemblyMain = "AssemblyMain";

	/// <summary>
	/// Our virtual interface for our initialization and cleanup methods.
	/// </summary>
	private static readonly string InitializationCleanup = "AssemblyInitializationCleanup";

	/// <summary>
	/// Our virtual interface for our shutdown method.
	/// </summary>
	private static readonly string Shutdown = "AssemblyShutdown";

	#endregion // Helper Variables

	#region Constructor

	/// <summary>
	/// Ctor
	/// </summary>
	public Loader()
	{
		ShowMessageOnError = true;
		ThrowExceptionOnError = false;
		AssemblyList = new List<Assembly>();
	}

	#endregion // Constructor

	#region Public Methods

	/// <summary>
	/// Whether a message should be displayed to the user on error or not.
	/// Default is to display a message.
	/// </summary>
	public bool ShowMessageOnError { get; set; }

	/// <summary>
	/// Whether an exception should be thrown on error or not.
	/// Default is not to throw an error.
	/// </summary>
	public bool ThrowExceptionOnError { get; set; }

	/// <summary>
	/// Load assemblies from a directory. The assemblies will be
	/// loaded and then initialized.
	/// <param name="directoryPath">Path where assemblies are located.</param>
	/// <param name="search_pattern">Search pattern (Ex: *.dll, *.dlx).</param>
	/// <param name="call_init_method">If true, call init methods on assemblies.</param>
	/// </summary>
	public void LoadAssemblies(string directoryPath, string search_pattern, bool call_init_method)
	{
		// The working directory is process-wide; it is restored in the finally block even when
		// loading or a hook throws.
		string currentDir = Directory.GetCurrentDirectory();
		try
		{
			// Relative plug-in folders are resolved against the host root, so the current
			// directory is switched before searching.
			string max_root_path = PathSDK.GetDirectoryPath(PathSDK.DirectoryID.MaxRoot);
			Directory.SetCurrentDirectory(max_root_path);

			LoadAssembliesFromPath(directoryPath, search_pattern);

			// Call the "AssemblyLoad" method of each loaded assembly, before any init hooks.
			RunOverAssemblies(InitializeAssembly);

			// If desired, call the following methods on all loaded assemblies:
			// RunEntryPoint: for each assembly, gets "AssemblyMain" static method and invoke it 
			// ProcessExportedTypes: for each assembly, gets exported types and invokes a delegate passing each type as parameters
			// RunInitializationCleanup: for each assembly, gets "AssemblyInitializationCleanup" static method and invoke it 
			// ReleaseTypeLoadedHadlers: TypeLoaded delegate is set to null
			if (call_init_method)
			{
				// Run the entry point.
				RunOverAssemblies(RunEntryPoint);

				// Give the assembly one last chance to do something (especially to clean up).
				RunOverAssemblies(ProcessExportedTypes);
				// Cleanup runs only after every assembly's entry point and type events, so it can
				// rely on all of them having run.
				RunOverAssemblies(RunInitializationCleanup);
				// Handlers are dropped after each init pass, so listeners must subscribe again
				// before every later load or CallInitMethods.
				ReleaseTypeLoadedHandlers();
			}
		}
		finally
		{
			Directory.SetCurrentDirectory(currentDir);
		}
	}

	/// <summary>
	/// Call init-related methods on the already-loaded assemblies.
	///
	/// RunEntryPoint: for each assembly, gets "AssemblyMain" static method and invoke it 
	/// ProcessExportedTypes: for each assembly, gets exported types and invokes a delegate passing each type as parameters
	/// RunInitializationCleanup: for each assembly, gets "AssemblyInitializationCleanup" static method and invoke it 
	/// ReleaseTypeLoadedHadlers: TypeLoaded delegate is set to null
	/// </summary>
	public void CallInitMethods()
	{
		// Runs the same sequence as LoadAssemblies with init methods, over every assembly loaded
		// so far, so assemblies may have their hooks run again.
		string currentDir = Directory.GetCurrentDirectory();
		try
		{
			string max_root_path = PathSDK.GetDirectoryPath(PathSDK.DirectoryID.MaxRoot);
			Directory.SetCurrentDirectory(max_root_path);

			RunOverAssemblies(RunEntryPoint);
			RunOverAssemblies(ProcessExportedTypes);
			RunOverAssemblies(RunInitializationCleanup);
			ReleaseTypeLoadedHandlers();
		}
		finally
		{
			Directory.SetCurrentDirectory(currentDir);
		}
	}

	/// <summary>
	/// Clear the cached assemblies and garbage collect.
	/// </summary>
	public void ShutDownAssemblies()
	{
		// Shutdown all the loaded assemblies.
		RunOverAssemblies(RunShutdown);

		// Clear the assemblies we cached
		AssemblyList.Clear();

		// Force a garbage collection
		GC.Collect();
	}
	#endregion // Public Methods

	/// <summary>
	/// Event that is triggered for each exported type encountered during type processing.
	///
	/// Generic handler should filter against the LoadedType property to see
	/// what type the event is in reference with.
	/// </summary>
	public event EventHandler<TypeLoadedEventArgs> TypeLoaded;

	/// <summary>
	/// Remove all type loaded handlers
	/// Needed especially for unit test
	/// </summary>
	internal void ReleaseTypeLoadedHandlers()
	{
		// Clears every subscriber at once, not only those added by this caller.
		TypeLoaded = null;
	}

	#region Properties

	/// <summary>
	/// A cache of assemblies loaded by the loader.
	/// </summary>
	private List<Assembly> AssemblyList { get; set; }

	#endregion // Properties

	#region Assembly Loading/Unloading Methods

	/// <summary>
	/// Load assemblies from the specified path.
	///
	/// Assemblies will be searched for based on the specified search pattern.
	/// </summary>
	/// <param name="directoryPath">Path to search for assemblies in.</param>
	/// <param name="search_pattern">Search pattern used to find assemblies.</param>
	private void LoadAssembliesFromPath(string directoryPath, string search_pattern)
	{
		// A missing folder is silently skipped rather than reported.
		if (!Directory.Exists(directoryPath)) { return; }

		string[] assemblies = Directory.GetFiles(directoryPath, search_pattern);
		foreach (string assembly in assemblies)
		{
			LoadAssembly(assembly);
		}
	}

	/// <summary>
	/// Take specified assembly and load it into the managed domain.
	/// </summary>
	/// <param name="file">Assembly to load.</param>
	private void LoadAssembly(string file)
	{
		try
		{
			// LoadFrom returns the assembly already in the domain if the same file was loaded
			// before, so the list can hold it twice and its hooks then run twice.
			Assembly assembly = Assembly.LoadFrom(file);
			if (null != assembly)
				AssemblyList.Add(assembly);
		}
		catch (Exception e)
		{
			// Deal with an exception being thrown when attempting to load the assemblies we are interested in.
			ReportException(e, file);
		}
	}

	/// <summary>
	/// Report an exception to the caller as either a MessageBox call or actual exception.
	/// </summary>
	/// <param name="ex">Exception that was seen during assembly loading.</param>
	/// <param name="assemblyFilename">Name of the file that the exception was seen in.</param>
	private void ReportException(Exception ex, string assemblyFilename)
	{
		if (ThrowExceptionOnError)
		{
			// Rethrowing this way resets the stack trace to this point; with throwing on, the
			// first failure stops the remaining files or assemblies.
			throw ex;
		}
		else
		{
			if (ShowMessageOnError)
			{
				// Only the file name is shown; the exception's own details are not.
				MessageBox.Show(String.Format(AssemblyLoaderResources.ErrorMessage, assemblyFilename), AssemblyLoaderResources.ErrorTitle);
			}
		}
	}
	#endregion // Assembly Loading/Unloading Methods

	#region Perform Work Methods

	/// <summary>
	/// Run the specified method over all assemblies that we have loaded.
	/// </summary>
	/// <param name="action">Method to invoke. Should accept the assembly as a param.</param>
	private void RunOverAssemblies(Action<Assembly> action)
	{
		// Failed assemblies are collected first because removing from AssemblyList while
		// enumerating it would throw.
		List<Assembly> toRemove = new List<Assembly>();

		foreach (Assembly assembly in AssemblyList)
		{
			try
			{
				action.Invoke(assembly);
			}
			catch (Exception e)
			{
				// Deal with an exception being thrown when attempting to load the assemblies we are interested in.
				toRemove.Add(assembly);
				// If this throws, the removal loop below is skipped and the failing assembly stays
				// in the list.
				ReportException(e, assembly.Location);
			}
		}

		// Cleanup any assemblies that died during loading.
		foreach (Assembly assembly in toRemove)
		{
			// An assembly that fails one step is dropped, so none of its later hooks, including
			// shutdown, run.
			AssemblyList.Remove(assembly);
		}
	}

	/// <summary>
	/// Run the specified method with the loader instance as a parameter.
	/// </summary>
	/// <param name="assembly">Assembly to find and execute method on.</param>
	/// <param name="methodName">Name of the exported method to execute.</param>
	private void ExecuteExportedMethod(Assembly assembly, string methodName)
	{
		// Go through each type in the assembly and determine if it's method exists.
		foreach (Type type in assembly.GetExportedTypes())
		{
			// Look for the signature with Loader as a param first.
			MethodInfo methodInfoWithParam = type.GetMethod(
				methodName,
				BindingFlags.Static | BindingFlags.Public,
				null,
				new Type[] { typeof(Loader) },
				null);

			// The Loader overload is preferred; when a type has both, the parameterless one is not
			// called.
			if (null != methodInfoWithParam)
			{
				methodInfoWithParam.Invoke(null, new object[] { this });
				// Only the first exported type with a matching method is invoked; later types with
				// the same method are ignored.
				break;
			}

			MethodInfo methodInfo = type.GetMethod(
				methodName,
				BindingFlags.Static | BindingFlags.Public,
				null,
				Type.EmptyTypes,
				null);

			if (null != methodInfo)
			{
				// Exceptions from the hook come wrapped in TargetInvocationException and are
				// handled by RunOverAssemblies.
				methodInfo.Invoke(null, null);
				break;
			}
		}
	}

	/// <summary>
	/// Go through a dll to extract an entry point to run.
	///
	/// The entry point is determined by looking for the first type that has a method
	/// of the specified name. Methods are declared as "static void SomeMethod()".
	///
	/// Entry points are denoted by the "AssemblyMain" method.
	/// This method is generally used by assemblies to process preload settings.
	/// </summary>
	/// <param name="assembly">Assembly to search and find entry point for.</param>
	private void RunEntryPoint(Assembly assembly)
	{
		ExecuteExportedMethod(assembly, AssemblyMain);
	}

	/// <summary>
	/// Go through a dll to initialize it.
	///
	/// Assemblies are denoted by the "AssemblyLoad" method.
	/// This method is used to initialize the genreal environment and let plugin
	/// assemblies processing to their heart's desire.
	/// </summary>
	/// <param name="assembly">Assembly being loaded we are initializing.</param>
	private void InitializeAssembly(Assembly assembly)
	{
		ExecuteExportedMethod(assembly, "AssemblyLoad");
	}

	/// <summary>
	/// Go through the assembly to discover other exported types for interest.
	///
	/// Types are exposed via the TypeLoaded event.
	/// </summary>
	/// <param name="assembly">Assembly being loaded to process exported types for.</param>
	private void ProcessExportedTypes(Assembly assembly)
	{
		// Types are raised one by one with this loader as sender; with no handlers attached,
		// DelegateCaller receives a null delegate.
		foreach (Type type in assembly.GetExportedTypes())
		{
			//Generic event handler needed to determine which types the handlers are
			//interested in knowing.
			DelegateCaller.Call(TypeLoaded, new object[] { this, new TypeLoadedEventArgs(type) });
		}
	}

	/// <summary>
	/// Go through a dll to initialize it.
	///
	/// Assemblies are denoted by the "AssemblyInitializationCleanup" method.
	/// This method is used to initialize and clean up after all other assembly entry points.
	/// </summary>
	/// <param name="assembly">Assembly being loaded we are initializing.</param>
	private void RunInitializationCleanup(Assembly assembly)
	{
		ExecuteExportedMethod(assembly, InitializationCleanup);
	}

	/// <summary>
	/// Go through a dll to discover a shutdown method.
	///
	/// Assemblies are denoted by the "AssemblyShutdown" method.
	/// This method is used to shut down any option assembly options.
	/// </summary>
	/// <param name="assembly">Assembly being unloaded and is being shutdown.</param>
	private void RunShutdown(Assembly assembly)
	{
		ExecuteExportedMethod(assembly, Shutdown);
	}
	#endregion // Perform Work Methods
}
} // namespace AssemblyLoader
