/*
 * Runs a front-end session against the in-memory vault server on localhost:8780. It stores each
 * version file as the next version of the vault file named after the local file, then builds that
 * file's history, prints one line per version and downloads the version at index 0. After that it
 * chains three asynchronous security calls, each started from the previous one's completion
 * handler. Main blocks on an event until the last call finishes.
 */
using System;
using System.IO;
using System.Threading;
using VaultSecurityService;


namespace WelnoVik
{
	/// <summary>
	/// Plays the front end's part against the stand-in vault server.
	/// </summary>
	public class Program
	{
		public static int Main(String[] args)
		{
			// One local file and at least one version file are required.
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: Example.exe <local file> <version file> [<version file>...]");
				return 1;
			}
			VaultServer server = new VaultServer("http://localhost:8780/");
			server.mPermissions.Add("Read");
			server.mGroups.Add("Designers");
			VaultFile VFile = new VaultFile { mFolder = new VaultDocumentService.Folder { FullName = "$/Example" }, mLocalFilename = args[0] };
			// The first version takes args[1]'s bytes. Because no file of that name exists yet,
			// its MasterId is its own Id.
			VFile.mFile = server.AddFile(Path.GetFileName(args[0]), Environment.UserName, File.ReadAllBytes(args[1]));
			for (int i = 2; i < args.Length; i++)
			{
				// These reuse the first version's name, so they share its MasterId and get VerNum
				// 2, 3 and so on; with three version files the versions are 1, 2 and 3.
				server.AddFile(VFile.mFile.Name, Environment.UserName, File.ReadAllBytes(args[i]));
			}

			VaultFileHistory history = VaultFileHistory.GetVaultFileHistory();
			history.BuildHistory(VFile);
			for (int i = 0; i < history.NumFiles(); i++)
			{
				VaultFile version = history.GetVaultFile(i);
				Console.WriteLine(version.mFile.VerNum + " " + version.GetCreateUserName() + " " + version.GetModifiedDate() + " " + version.GetFullFilePath());
			}
			// Index 0 holds the lowest version, whose bytes are written to args[0].
			history.DownloadFile(0);

			SecurityService security = new SecurityService();
			ManualResetEvent done = new ManualResetEvent(false);
			// The [0] indexing relies on the "Read" permission and "Designers" group added at the
			// start. The ACL is built from the first group and the first permission.
			security.GetAllAccessPermissionsAndGroupsCompleted += (sender, e) =>
			{
				Console.WriteLine(String.Join(" ", e.Result.AccessPermisArray) + " / " + String.Join(" ", e.Result.GrpArray));
				ACE[] entries = { new ACE { UserGrp = e.Result.GrpArray[0], AccessPermisArray = new String[] { e.Result.AccessPermisArray[0] } } };
				security.UpdateACLAsync(VFile.mFile.Id, entries, null);
			};
			security.UpdateACLCompleted += (sender, e) =>
			{
				Console.WriteLine("ACL: " + e.Result.ACEArray[0].UserGrp + " " + e.Result.ACEArray[0].AccessPermisArray[0]);
				security.GetACLUpdateRestrictionsAsync(VFile.mFile.Id, null);
			};
			security.GetACLUpdateRestrictionsCompleted += (sender, e) =>
			{
				Console.WriteLine(e.Result.Length + " restrictions");
				// This is the end of the chain. Without the signal, WaitOne would block forever.
				done.Set();
			};
			security.GetAllAccessPermissionsAndGroupsAsync(null);
			// Returning earlier would end the process before the callbacks run, and the server's
			// background thread would end with it.
			done.WaitOne();
			return 0;
		}
	}
}
