using System;
using System.Collections.Generic;

namespace ManagedBootstrap
{
	/// <summary>
	/// Thrown when the module's native start-up fails; the message names the stage that failed.
	/// </summary>
	internal class ModuleLoadException : Exception
	{
		public ModuleLoadException(string message)
			: base(message)
		{
		}

		public ModuleLoadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Thrown when cleaning up after a failed load fails too: the load failure is the inner exception and the
	/// cleanup failure is the nested one, so neither cause is lost.
	/// </summary>
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}

		public Exception NestedException { get; private set; }
	}

	/// <summary>
	/// Runs the module's unload handlers when the app domain unloads or the process exits, last added first.
	/// </summary>
	internal class ModuleUninitializer
	{
		internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		private readonly List<EventHandler> handlers = new List<EventHandler>();

		private ModuleUninitializer()
		{
			AppDomain.CurrentDomain.DomainUnload += OnUnload;
			AppDomain.CurrentDomain.ProcessExit += OnUnload;
		}

		internal void AddHandler(EventHandler handler)
		{
			lock (handlers)
			{
				handlers.Add(handler);
			}
		}

		private void OnUnload(object source, EventArgs arguments)
		{
			EventHandler[] toRun;
			lock (handlers)
			{
				toRun = handlers.ToArray();
				handlers.Clear();
			}
			for (int i = toRun.Length - 1; i >= 0; i--)
			{
				toRun[i](source, arguments);
			}
		}
	}
}
