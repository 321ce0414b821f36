namespace CSharpUtilities
{
  /// <summary>
  /// Delegate for the validate method.
  /// Checks that a temporary file has the same content as another file.
  /// </summary>
  /// <param name="tempFileName">Name of the temporary file.</param>
  /// <param name="detinationFileName">Name of the comparison file.</param>
  /// <returns>If the file is identical true else false</returns>
  public delegate bool ValidateMethod(string tempFileName, string detinationFileName);
}
