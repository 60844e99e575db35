using System;
using System.IO;


namespace WelnoVik
{
	/// <summary>
	/// Fetches a vault file's version from the document service to its local file.
	/// </summary>
	public class VaultManager
	{
		public bool DownloadFile(VaultFile VFile, bool bOverwrite)
		{
			GALVEFENProviderWrapper wrapper = GALVEFENProviderWrapper.GetGALVEFENProviderWrapper();
			try
			{
				byte[] contents = wrapper.GetDocumentService().DownloadFile(VFile.mFile.Id);
				using (FileStream stream = new FileStream(VFile.mLocalFilename, bOverwrite ? FileMode.Create : FileMode.CreateNew))
				{
					stream.Write(contents, 0, contents.Length);
				}
			}
			catch (Exception e)
			{
				wrapper.GetVaultStatus().SendExceptionMessage(e, false);
				return false;
			}
			return true;
		}
	}
}
