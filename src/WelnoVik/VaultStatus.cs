using System;


namespace WelnoVik
{
	/// <summary>
	/// The status channel: one line a message, on standard error when bError.
	/// </summary>
	public class VaultStatus
	{
		public void SendStatusMessage(int iMsgId, int iVerNum, String strVaultPath, String strLocalPath, bool bError)
		{
			(bError ? Console.Error : Console.Out).WriteLine(iMsgId + " " + iVerNum + " " + strVaultPath + " " + strLocalPath);
		}

		public void SendExceptionMessage(Exception e, bool bError)
		{
			(bError ? Console.Error : Console.Out).WriteLine(e.Message);
		}
	}
}
