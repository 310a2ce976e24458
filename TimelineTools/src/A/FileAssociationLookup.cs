/*
 * Asks the Windows shell, through AssocQueryString in Shlwapi, which executable is registered for
 * an extension such as ".mp4", returning an empty string when none is found or the call throws.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace A
{
	public sealed class FileAssociationLookup
	{


		[DllImport("Shlwapi.dll", EntryPoint="AssocQueryString", CharSet=CharSet.Auto, SetLastError=true)]
		private static extern UInt32 AssocQueryString([In] FileAssociationLookup.AssocF flags, [In] FileAssociationLookup.AssocStr str, [In] string pszAssoc, [In] string pszExtra, [Out] StringBuilder pszOut, [In, Out] ref UInt32 pcchOut);

		public FileAssociationLookup ()
		{
		}

		public string GetAppPath(string extension)
		{
			string retValue = "";
			UInt32 value = 0;
			try
			{
				string szExtension = extension.Trim();
				// With a null buffer the call only writes the needed length, in characters, to
				// value; the second call fills a buffer of that size.
				UInt32 result = AssocQueryString(FileAssociationLookup.AssocF.Verify, FileAssociationLookup.AssocStr.Executable, szExtension, null, null, ref value);
				if(value > 0)
				{
					StringBuilder output = new StringBuilder((int)value);
					result = AssocQueryString(FileAssociationLookup.AssocF.Verify, FileAssociationLookup.AssocStr.Executable, szExtension, null, output, ref value);
					retValue = output.ToString();
				}
			}
			catch(Exception e)
			{
				// Errors, including a null extension failing at Trim, go to BF.A and the empty
				// result is returned.
				string ddd  = BF.A(e, "", e.Message, "");
			}
			return retValue;
		}


		/// <summary>
		/// Values can be combined; Init_ByExeName and Open_ByExeName share 2.
		/// </summary>
		[Flags]
		public enum AssocF : int
		{
			Init_NoRemapCLSID = 1,
			Init_ByExeName = 2,
			Open_ByExeName = 2,
			Init_DefaultToStar = 4,
			Init_DefaultToFolder = 8,
			NoUserSettings = 16,
			NoTruncate = 32,
			Verify = 64,
			RemapRunDll = 128,
			NoFixUps = 256,
			IgnoreBaseClass = 512
		}

		public enum AssocStr : int
		{
			Command = 1,
			Executable = 2,
			FriendlyDocName = 3,
			FriendlyAppName = 4,
			NoOpen = 5,
			ShellNewValue = 6,
			DDECommand = 7,
			DDEIfExec = 8,
			DDEApplication = 9,
			DDETopic = 10,
		}
	}
}
