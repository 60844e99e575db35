namespace WelnoVik
{
	/// <summary>
	/// Hands out the document service, status channel and vault manager that the library shares.
	/// </summary>
	public class GALVEFENProviderWrapper
	{
		private VaultDocumentService.DocumentService	mDocSvc = new VaultDocumentService.DocumentService();
		private VaultStatus								mVaultStatus = new VaultStatus();
		private VaultManager							mVaultManager = new VaultManager();

		private static GALVEFENProviderWrapper mWrapper = null;

		/// <summary>
		/// One shared instance, created on the first call.
		/// </summary>
		public static GALVEFENProviderWrapper GetGALVEFENProviderWrapper()
		{
			if (mWrapper == null)
			{
				mWrapper = new GALVEFENProviderWrapper();
			}
			return mWrapper;
		}

		public VaultDocumentService.DocumentService GetDocumentService() { return mDocSvc; }
		public VaultStatus GetVaultStatus() { return mVaultStatus; }
		public VaultManager GetVaultManager() { return mVaultManager; }
	}
}
