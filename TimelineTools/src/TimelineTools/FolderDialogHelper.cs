using System.Windows.Forms;

namespace TimelineTools
{
   /// <summary>
   /// Shows a folder picker over its owner.
   /// </summary>
   public static class FolderDialogHelper
   {
      public static DialogResult A(FolderBrowserDialog dialog, IWin32Window owner)
      {
         return dialog.ShowDialog(owner);
      }
   }
}
