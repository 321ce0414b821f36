using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace AssemblyLoader
{
/// <summary>
/// The test-data locations a test runs over. Paths are written with backslashes; each is handed out with the
/// separator of the platform the test runs on, so Mono finds it too.
/// </summary>
public class TestFileCollection : IEnumerable<string>
{
	private readonly string[] mPaths;

	public TestFileCollection(params string[] paths)
	{
		mPaths = paths;
	}

	public IEnumerator<string> GetEnumerator()
	{
		foreach (string path in mPaths)
			yield return path.Replace('\\', Path.DirectorySeparatorChar);
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}
}
} // namespace AssemblyLoader
