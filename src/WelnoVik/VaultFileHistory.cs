/*
 * Keeps the version list of one vault file, fetched from the document service by master id, and
 * lets callers read or download single versions by index. GetVaultFileHistory hands out one shared
 * instance. BuildHistory must succeed before GetFile, GetVaultFile or DownloadFile return
 * anything, and Empty clears that state. Lookup failures are reported through the vault status
 * object.
 */
using System;


namespace WelnoVik
{
	public class VaultFileHistory 
	{
		private bool					mDownloaded;
		private VaultFile				mVaultFile;
		private VaultDocumentService.File[]	mFiles;

		private static VaultFileHistory mVFH = null;

		public VaultFileHistory()
		{
			mVaultFile = null;
			mFiles = null;
			mDownloaded = false;
		}

		public static VaultFileHistory GetVaultFileHistory()
		{
			// Created on the first call and reused on later calls.
			if (mVFH == null)
			{
				mVFH = new VaultFileHistory();
			}
			return mVFH;
		}

		public bool BuildHistory(VaultFile VFile)
		{
			mVaultFile = VFile;
			// Cleared first so a skipped or failed lookup leaves no earlier file's versions.
			mFiles = null;
			if ((VFile != null) && (VFile.mFile != null))
			{
				VaultDocumentService.DocumentService docSvc = GALVEFENProviderWrapper.GetGALVEFENProviderWrapper().GetDocumentService();
				try
				{
					// Fetches every version that shares this file's master id.
					mFiles = docSvc.GetFilesByMasterId(mVaultFile.mFile.MasterId);
				}
				catch (Exception e)
				{
					GALVEFENProviderWrapper.GetGALVEFENProviderWrapper().GetVaultStatus().SendExceptionMessage(e, false);
					// mFiles stays null here, so NumFiles reports 0 after a failed lookup.
					return false;
				}
				return true;
			}
			return false;
		}

		public void Empty()
		{
			mVaultFile = null;
			mFiles = null;
			mDownloaded = false;
		}

		public int NumFiles()
		{
			if (mFiles != null)
			{
				return mFiles.Length;
			}
			else
			{
				return 0;
			}
		}

		public VaultDocumentService.File GetFile(int iIndex)
		{
			if ((mFiles != null) && (iIndex >= 0) && (iIndex < mFiles.Length))
			{
				return mFiles[iIndex];
			}
			else
			{
				return null;
			}
		}

		public VaultFile GetVaultFile(int iIndex)
		{
			// A missing list or an out-of-range index gives null instead of throwing.
			VaultDocumentService.File file = ((mFiles != null)			 && 
										(iIndex >= 0)			 &&
										(iIndex < mFiles.Length) ? 
										mFiles[iIndex] : 
										null);
			if (file == null) { return null; }
			VaultFile VFile = new VaultFile();

			// Local path, folder and status are copied from the file given to BuildHistory; only
			// the server file handle differs for each version.
			VFile.mLocalFilename	= mVaultFile.mLocalFilename;
			VFile.mFolder			= mVaultFile.mFolder;
			VFile.mFile				= file;
			// The version's creator is placed in the checkout-user field.
			VFile.mCheckedOutUser   = file.CreateUserName;	
			VFile.mStatus			= mVaultFile.mStatus;	

			return VFile;
		}

		public bool DownloadFile(int iIndex)
		{
			// Reset first so that WasDownloaded reports false after any failed or skipped attempt.
			mDownloaded = false;
			VaultFile VFile = GetVaultFile(iIndex);
			if (VFile == null) { return false; }

			if (GALVEFENProviderWrapper.GetGALVEFENProviderWrapper().GetVaultManager().DownloadFile(VFile, true))
			{
				// Reports the version number, server path and local path after a successful
				// download.
				GALVEFENProviderWrapper.GetGALVEFENProviderWrapper().GetVaultStatus().SendStatusMessage(129, 
					VFile.mFile.VerNum, VFile.GetFullFilePath(), VFile.mLocalFilename, false);
				mDownloaded = true;
			}

			return mDownloaded;
		}

		public bool WasDownloaded( )
		{
			return mDownloaded;
		}

		public void Release()
		{
			// Only stops finalization; no fields are cleared, unlike Empty.
			GC.SuppressFinalize(this);
		}
	}
}
