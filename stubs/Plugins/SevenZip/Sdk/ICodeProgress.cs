// Stand-in for the LZMA SDK's progress interface (the SDK is not served by any registry); the coding itself
// hands on to the SharpCompress package.
namespace SevenZip.Sdk
{
	/// <summary>
	/// Told how far a coder has got: bytes read and bytes written so far.
	/// </summary>
	public interface ICodeProgress
	{
		void SetProgress(long inSize, long outSize);
	}
}
