using A;

namespace TimelineTools
{
   /// <summary>
   /// Names the export dialog (S) uses for columns, profile entries and generated media.
   /// </summary>
   public static class TimelineExportNames
   {
      /// <summary>
      /// Export columns whose values come from the row's take rather than from a grid cell.
      /// </summary>
      public enum HelpColName
      {
         Marker_List,
         Collapsed_Marker_List
      }

      /// <summary>
      /// Element names of the profile: the export branch and one tag entry per take.
      /// </summary>
      public enum CmdProfile
      {
         Timeline_Export,
         Collapsed_Tag
      }

      /// <summary>
      /// Attribute names of a tag entry.
      /// </summary>
      public enum XmlAttribByte
      {
         Media_Location,
         Media_Tags
      }

      /// <summary>
      /// The text a generated media's key string contains, as the panel tests it.
      /// </summary>
      public static readonly string ReservedMedia = IH.A(13257);

      /// <summary>
      /// The extension of the profile saved beside the batch script.
      /// </summary>
      public const string TimelineExportExtension = ".xml";
   }
}
