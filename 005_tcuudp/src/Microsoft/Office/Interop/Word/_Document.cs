/*
 * Declares the parts of Word's document COM interface that this program calls: reading a
 * document's name, reaching its tables and saving it. Nothing here is implemented in managed code;
 * the runtime forwards each member to the COM object behind a document reference.
 */
namespace Microsoft.Office.Interop.Word
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  using System.Reflection;

  /// <summary>
  /// The GUID binds this interface to the COM interface with that identifier, and TypeIdentifier
  /// lets the runtime treat it as equivalent to other definitions carrying the same GUID.
  /// </summary>
  [ComImport, Guid("0002096B-0000-0000-C000-000000000046"), TypeIdentifier]
  [DefaultMember("Name")]
  public interface _Document
  {
    /// <summary>
    /// DispId 0 makes Name the default member, matching DefaultMember above; the string is
    /// marshalled as a BSTR.
    /// </summary>
    [DispId(0)]
    string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    [DispId(6)]
    Microsoft.Office.Interop.Word.Tables Tables { [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Each argument is an optional by-reference VARIANT, so a caller omitting one leaves Word's
    /// own default for it in force.
    /// </summary>
    [DispId(376)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void SaveAs([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object FileFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object LockComments, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object WritePassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ReadOnlyRecommended, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object EmbedTrueTypeFonts, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveNativePictureFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveFormsData, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveAsAOCELetter, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Encoding, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object InsertLineBreaks, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AllowSubstitutions, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object LineEnding, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddBiDiMarks);
  }
}
