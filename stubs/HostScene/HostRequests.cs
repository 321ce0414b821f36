// Stand-in for the host's own windows and tools that the explorers open (map browser, file dialog, texture
// render, bitmap path editor, proxies setup, track view): it records what it was asked and gives the answer set
// beforehand, as the user would.
using System;
using System.Collections.Generic;

namespace HostScene
{
	public static class HostRequests
	{
		private static readonly List<string> sLog = new List<string>();

		/// <summary>Everything asked so far, oldest first.</summary>
		public static IList<string> Log { get { return sLog.AsReadOnly(); } }

		/// <summary>Raised with each request.</summary>
		public static event EventHandler<HostRequestEventArgs> Requested;

		/// <summary>What the user answers to the next question (a file name, a map type ...); null cancels.</summary>
		public static string NextAnswer { get; set; }

		/// <summary>Asks the host to do something that only it can do.</summary>
		public static void Report(string request)
		{
			sLog.Add(request);
			EventHandler<HostRequestEventArgs> handler = Requested;
			if (handler != null)
				handler(null, new HostRequestEventArgs(request));
		}

		/// <summary>Asks the user a question through the host; returns the answer, null when cancelled.</summary>
		public static string Ask(string question)
		{
			Report(question);
			string answer = NextAnswer;
			NextAnswer = null;
			return answer;
		}

		public static void ClearLog()
		{
			sLog.Clear();
		}
	}

	public class HostRequestEventArgs : EventArgs
	{
		public HostRequestEventArgs(string request)
		{
			Request = request;
		}

		public string Request { get; private set; }
	}
}
