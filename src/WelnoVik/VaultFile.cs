/*
 * Holds what is known about one vault file: a bit-flag status word, the local path, handles to the
 * server file and folder, checksum data, the checkout user name and a dependency id. The accessors
 * read and write these public fields directly. The path and date helpers read through mFile and
 * mFolder, so those must be set before they are called.
 */
using System;


namespace WelnoVik
{
	public class VaultFile 
	{
		/// <summary>
		/// Each status value is a single bit, so mStatus can combine several; for example 0x0001 |
		/// 0x0008 = 0x0009 means checked out and modified.
		/// </summary>
		public const int kVFStatusNone            = 0x0000;
		public const int kVFStatusCheckedOut      = 0x0001;
		public const int kVFStatusCheckedOutOther = 0x0002;
		public const int kVFStatusOutOfDate		  = 0x0004;
		public const int kVFStatusModified		  = 0x0008;
		public const int kVFStatusMissing		  = 0x0010;
		public const int kVFStatusHidden		  = 0x0020;
		public const int kVFStatusShareLock		  = 0x0040;

		public int							mStatus;
		public String						mLocalFilename; // Local location of file of interest.
		public VaultDocumentService.File	mFile; // Handle to the file on the VaultServer.
		public VaultDocumentService.Folder	mFolder; // Handle to where the vault file is in the vault.
		public int							mChecksum;
		public long							mChecksumModifiedDate;
		public String						mCheckedOutUser; // NOT OBJECTID!
		public long							mDepFileId;

		public VaultFile()
		{ 
			mStatus = kVFStatusNone;
			mLocalFilename = null;
			mFile = null;
			mFolder = null;
			mChecksum = 0;
			mChecksumModifiedDate = 0;
			mCheckedOutUser = null;
			// Starts at -1, while the other numeric fields start at 0.
			mDepFileId = -1;
		}

		public int GetStatus() { return mStatus; }
		public void SetStatus(int iStatus) { mStatus = iStatus; }

		public String GetLocalFilename() { return mLocalFilename; }
		public void SetLocalFileName(String strFile) { mLocalFilename = strFile; }

		public VaultDocumentService.File GetFile() { return mFile; }
		public void SetFile(VaultDocumentService.File file) { mFile = file; }

		public VaultDocumentService.Folder GetFolder() { return mFolder; }
		public void SetFolder(VaultDocumentService.Folder folder) { mFolder = folder; }

		public String GetFullFilePath()
		{
			// Joins the folder and file names with '/' and throws if either handle is null.
			return mFolder.FullName + "/" + mFile.Name;
		}

		public String GetModifiedDate()
		{
			DateTime date;

			// The check-in date is used when the file is not checked out; otherwise the create
			// date is used.
			if (!mFile.CheckedOut)
			{
				date = mFile.CkInDate;
			}
			else
			{
				date = mFile.CreateDate;
			}

			return date.ToShortDateString() + " " + date.ToLongTimeString();
		}

		public long GetModifiedDateInt64()
		{
			DateTime date;

			if (!mFile.CheckedOut)
			{
				date = mFile.CkInDate;
			}
			else
			{
				date = mFile.CreateDate;
			}

			// The result is in 100-nanosecond ticks since 1601 UTC, so two dates can be compared
			// as numbers.
			return date.ToFileTime( );
		}

		public String GetCreateUserName()
		{
			return mFile.CreateUserName;
		}

		public String GetCheckoutUserName()
		{
			// Returns the stored name; copies built by VaultFileHistory fill it from the version's
			// CreateUserName.
			return mCheckedOutUser;
		}
	}
}
