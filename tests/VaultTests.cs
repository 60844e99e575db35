/*
 * Tests history, download, date and ACL behaviour against one in-memory VaultServer on port 8780,
 * shared by every test through a static field. Parallel runs are disabled, so tests do not race on
 * that server, on the shared document-service URL or on Console.Out. Each test adds its own
 * two-version file under a unique name. Status messages are captured by redirecting Console.Out
 * into mStatus.
 */
using System;
using System.IO;
using System.Threading;
using VaultDocumentService;
using VaultSecurityService;
using WelnoVik;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class VaultTests
{
	static VaultServer Server = new VaultServer("http://localhost:8780/");
	VaultFileHistory mHistory = VaultFileHistory.GetVaultFileHistory();
	/// <summary>
	/// xUnit builds a fresh instance for every test, so this buffer and mSecurity start empty each
	/// time.
	/// </summary>
	StringWriter mStatus = new StringWriter();
	SecurityService mSecurity = new SecurityService();

	/// <summary>
	/// Adds version 1 by ann with bytes {1} and version 2 by bob with bytes {2}. It returns a
	/// VaultFile for version 1 whose local file is an existing empty temp file.
	/// </summary>
	VaultFile TwoVersions(String strName)
	{
		Console.SetOut(mStatus);
		VaultFile VFile = new VaultFile { mFile = Server.AddFile(strName, "ann", new byte[] { 1 }), mStatus = 8,
			mFolder = new Folder { FullName = "$/P" }, mLocalFilename = Path.GetTempFileName() };
		Server.AddFile(strName, "bob", new byte[] { 2 });
		return VFile;
	}

	/// <summary>
	/// In the first pass CheckedOut is false and CkInDate is expected. The pass then sets
	/// CheckedOut, so the second pass expects CreateDate, which was moved to 2020 so the two dates
	/// differ.
	/// </summary>
	[Fact]
	public void ModifiedDateIsCheckInDateUnlessCheckedOut()
	{
		VaultFile VFile = TwoVersions("a.ipt");
		VFile.mFile.CreateDate = new DateTime(2020, 1, 2);
		Assert.Equal("$/P/a.ipt", VFile.GetFullFilePath());
		foreach (DateTime date in new[] { VFile.mFile.CkInDate, VFile.mFile.CreateDate })
		{
			Assert.Equal(date.ToShortDateString() + " " + date.ToLongTimeString(), VFile.GetModifiedDate());
			Assert.Equal(date.ToFileTime(), VFile.GetModifiedDateInt64());
			VFile.mFile.CheckedOut = true;
		}
	}

	/// <summary>
	/// Index 1 is bob's version 2, carrying the local name, folder and status 8 taken from the
	/// given VaultFile; index 2 is out of range and gives null.
	/// </summary>
	[Fact]
	public void HistoryHoldsEveryVersionUnlessTheLookupFails()
	{
		VaultFile VFile = TwoVersions("b.ipt");
		Assert.True(mHistory.BuildHistory(VFile));
		VaultFile second = mHistory.GetVaultFile(1);
		Assert.Equal(new object[] { 2, 2, "bob", VFile.mLocalFilename, VFile.mFolder, 8, null },
			new object[] { mHistory.NumFiles(), second.mFile.VerNum, second.GetCheckoutUserName(), second.mLocalFilename, second.mFolder, second.mStatus, mHistory.GetVaultFile(2) });
		DocumentService docSvc = GALVEFENProviderWrapper.GetGALVEFENProviderWrapper().GetDocumentService();
		// Nothing listens on port 1.
		docSvc.Url = "http://localhost:1/";
		// Every operand must be false: both builds fail, and each leaves the history empty.
		Assert.False(mHistory.BuildHistory(null) || mHistory.NumFiles() > 0 || mHistory.BuildHistory(VFile) || mHistory.NumFiles() > 0);
		Assert.Contains(Assert.ThrowsAny<Exception>(() => docSvc.GetFilesByMasterId(1)).Message, mStatus.ToString());
		// The service object is shared, so later tests need the original URL back.
		docSvc.Url = new DocumentService().Url;
	}

	[Fact]
	public void DownloadWritesTheChosenVersion()
	{
		VaultFile VFile = TwoVersions("c.ipt");
		mHistory.BuildHistory(VFile);
		// This overwrites the existing temp file with version 2's bytes.
		Assert.True(mHistory.DownloadFile(1) && mHistory.WasDownloaded());
		Assert.Equal(new byte[] { 2 }, System.IO.File.ReadAllBytes(VFile.mLocalFilename));
		Assert.Contains("129 2 $/P/c.ipt " + VFile.mLocalFilename, mStatus.ToString());
		// Index 2 is out of range, so the download fails and WasDownloaded turns false.
		Assert.False(mHistory.DownloadFile(2) || mHistory.WasDownloaded());
	}

	[Fact]
	public void ACLIsUpdatedWithTheListedNamesUnlessTheServerIsUnreachable()
	{
		Server.mPermissions.Add("P");
		Server.mGroups.Add("G");
		UpdateACLCompletedEventArgs args = null;
		mSecurity.UpdateACLCompleted += (sender, e) => args = e;
		// The completed permissions lookup starts the ACL update for entity 7. The stub echoes the
		// entries back, giving "7 G P".
		mSecurity.GetAllAccessPermissionsAndGroupsCompleted += (sender, e) =>
			mSecurity.UpdateACLAsync(7, new[] { new ACE { UserGrp = e.Result.GrpArray[0], AccessPermisArray = e.Result.AccessPermisArray } }, null);
		mSecurity.GetAllAccessPermissionsAndGroupsAsync(null);
		SpinWait.SpinUntil(() => args != null, 9000);
		Assert.Equal("7 G P", args.Result.EntityId + " " + args.Result.ACEArray[0].UserGrp + " " + args.Result.ACEArray[0].AccessPermisArray[0]);
		args = null;
		// The failed update still raises UpdateACLCompleted, with Error set, and reading Result
		// throws.
		mSecurity.Url = "http://localhost:1/";
		mSecurity.UpdateACLAsync(7, null, null);
		SpinWait.SpinUntil(() => args != null, 9000);
		Assert.NotNull(args.Error);
		Assert.ThrowsAny<Exception>(() => args.Result);
	}

	[Fact]
	public void ACLUpdateRestrictionsArriveForACheckedOutVersion()
	{
		VaultFile VFile = TwoVersions("e.ipt");
		// mFile is the same object the server keeps, so the server now sees this version as
		// checked out and returns exactly one restriction.
		VFile.mFile.CheckedOut = true;
		SecRestric[] restrictions = null;
		mSecurity.GetACLUpdateRestrictionsCompleted += (sender, e) => restrictions = e.Result;
		mSecurity.GetACLUpdateRestrictionsAsync(VFile.mFile.Id, null);
		SpinWait.SpinUntil(() => restrictions != null, 9000);
		Assert.Equal("CheckedOut", Assert.Single(restrictions).Code);
	}
}
