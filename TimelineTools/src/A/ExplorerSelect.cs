/*
 * Opens a folder in Explorer with files selected by turning the folder and each file path into
 * shell item ID lists and passing them to SHOpenFolderAndSelectItems. Every list is freed
 * afterward. If the folder's list can't be made or the call fails, it falls back to starting
 * explorer.exe with /select on the first file.
 */
using System;
using System.Runtime.InteropServices;

namespace A
{
    /// <summary>
    /// Opens a folder in Explorer with the given files in it selected.
    /// </summary>
    public static class ExplorerSelect
    {
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr ILCreateFromPath(string path);

        [DllImport("shell32.dll")]
        private static extern void ILFree(IntPtr pidl);

        [DllImport("shell32.dll")]
        private static extern int SHOpenFolderAndSelectItems(IntPtr pidlFolder, uint cidl, IntPtr[] apidl, uint dwFlags);

        public static void A(string folder, string[] files)
        {
            IntPtr folderPidl = ILCreateFromPath(folder);
            IntPtr[] filePidls = new IntPtr[files.Length];
            try
            {
                for (int i = 0; i < files.Length; i++)
                {
                    filePidls[i] = ILCreateFromPath(files[i]);
                }
                // SHOpenFolderAndSelectItems returns an HRESULT, so any nonzero value counts as
                // failure and leads to the fallback.
                if (folderPidl == IntPtr.Zero || SHOpenFolderAndSelectItems(folderPidl, (uint)filePidls.Length, filePidls, 0) != 0)
                {
                    // Without a shell item list, Explorer still opens the folder on the first file.
                    System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + files[0] + "\"");
                }
            }
            finally
            {
                // The finally block frees every list made here even if a call above throws;
                // entries left zero, for paths the shell could not resolve, are skipped.
                foreach (IntPtr pidl in filePidls)
                {
                    if (pidl != IntPtr.Zero)
                    {
                        ILFree(pidl);
                    }
                }
                if (folderPidl != IntPtr.Zero)
                {
                    ILFree(folderPidl);
                }
            }
        }
    }
}
