// Stand-in for the host program: at its start it loads the plug-in parts with the project's AssemblyLoader, reads
// its scene from the text file named on the command line, then runs the commands typed on standard input, one per
// line, on its UI thread, the way the host's native side would reach a plug-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AssemblyLoader;
using HostScene;

namespace Host
{
	public static class Program
	{
		/// <summary>Folder of the plug-in parts, below the host's own folder.</summary>
		public const string PluginFolder = "plugins";

		/// <summary>The number of types the plug-ins exported, as the loader reported them.</summary>
		private static int sLoadedTypes;

		/// <summary>The loader that loaded the plug-ins.</summary>
		public static Loader Loader { get; private set; }

		/// <summary>The hidden main window: commands run on its thread.</summary>
		public static Form MainForm { get; private set; }

		[STAThread]
		public static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			MainForm = new Form { Text = "Host", ShowInTaskbar = false };
			IntPtr handle = MainForm.Handle; // the window exists from now on, hidden, so Invoke can reach its thread

			LoadPlugins();
			ReadScene(args.Length > 0 ? args[0] : null);

			Thread input = new Thread(ReadCommands) { IsBackground = true, Name = "stdin" };
			input.Start();
			Application.Run(new ApplicationContext());

			try
			{
				Loader.ShutDownAssemblies();
			}
			catch (Exception e)
			{
				Console.WriteLine("plug-in shutdown stopped: {0}: {1}", e.GetType().Name, e.Message);
			}
			return 0;
		}

		private static void LoadPlugins()
		{
			Loader = new Loader();
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PluginFolder);
			Console.WriteLine("loading plug-ins from {0}", folder);
			AssemblyLoadEventHandler onLoad = (sender, e) =>
				Console.WriteLine("loaded assembly {0} ({1})", e.LoadedAssembly.GetName().Name, e.LoadedAssembly.Location);
			AppDomain.CurrentDomain.AssemblyLoad += onLoad;
			Loader.TypeLoaded += OnTypeLoaded;
			try
			{
				Loader.LoadAssemblies(folder, Loader.AssemblyPattern, true);
			}
			catch (Exception e)
			{
				// The loader reports a failing plug-in with a WPF message box; where WPF is missing (Mono) that report
				// itself fails and ends the load with an exception naming PresentationFramework.
				Console.WriteLine("plug-in loading stopped: {0}: {1}", e.GetType().Name, e.Message);
			}
			finally
			{
				AppDomain.CurrentDomain.AssemblyLoad -= onLoad;
			}
			Console.WriteLine("{0} exported types loaded", sLoadedTypes);
		}

		private static void OnTypeLoaded(object sender, TypeLoadedEventArgs e)
		{
			sLoadedTypes++;
			Console.WriteLine("  type {0} ({1})", e.LoadedType.FullName, e.LoadedType.Assembly.GetName().Name);
		}

		private static void ReadScene(string path)
		{
			List<string> errors = new List<string>();
			if (path == null)
			{
				Scene.Current = new Scene();
				Console.WriteLine("no scene file given: empty scene");
			}
			else
			{
				try
				{
					Scene.Current = SceneFile.Load(path, errors);
				}
				catch (IOException e)
				{
					Scene.Current = new Scene();
					errors.Add(e.Message);
				}
				Console.WriteLine("scene {0}: {1} nodes, {2} layers", path, Scene.Current.Nodes.Count, Scene.Current.Layers.Count);
			}
			foreach (string error in errors)
				Console.WriteLine("scene error: {0}", error);
		}

		/// <summary>Reads standard input line by line and runs each command on the UI thread; ends at quit or end of input.</summary>
		private static void ReadCommands()
		{
			string line;
			bool go = true;
			while (go && (line = Console.In.ReadLine()) != null)
			{
				if (line.Trim().Length == 0)
					continue;
				go = (bool)MainForm.Invoke(new Func<string, bool>(Commands.Run), line);
			}
			MainForm.BeginInvoke(new Action(Application.ExitThread));
		}
	}
}
