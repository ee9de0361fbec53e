using System;
using System.Drawing;
using System.Runtime.InteropServices;

//------------------------------------------------------------------------------
namespace GalneVan.Widgets.RenroRa
{
    /// <summary>
    /// Gets the shell icon for a file path through SHGetFileInfo.
    /// </summary>
    public class SysIconExtractor
    {
        // ------------------------------------ Constants ---------------------------------------- //
        // SHGetFileInfo
        private const uint SHGFI_ICON = 0x000000100;     // get icon
        /// <summary>
        /// Zero, so large is the default when the small flag is not set.
        /// </summary>
        private const uint SHGFI_LARGEICON = 0x000000000;    // get large icon
        private const uint SHGFI_SMALLICON = 0x000000001;    // get small icon
        
        // ------------------------------------ Platform Invokation ------------------------------ //
        [DllImport("Shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SHGetFileInfo(
            string pszPath,                          // [in]   Long pointer to constant character buffer
            uint dwFileAttributes,                   // [in]   File attributes
            ref SHFILEINFO psfi,                     // [out]  Pointer to SHFILEINFO
            uint cbSizeFileInfo,                     // [in]   Size of SHFILEINFO
            uint uFlags);                            // [in]   Flags indicating which files to get

        [DllImport("User32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        // ------------------------------------ Nested Structures -------------------------------- //
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;                     // out: icon
            public int iIcon;                        // out: icon index
            public uint dwAttributes;                // out: just out
            /// <summary>
            /// Fixed sizes must match the native structure, 260 and 80 characters, or the
            /// marshalled size and field offsets are wrong.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;             // out: display name (or path) 
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;                // out: type name
        };

        // ------------------------------------ Constructors ------------------------------------- //
        public SysIconExtractor()
        {
        }

        // ------------------------------------ Public Methods ----------------------------------- //
        /// <param name="File"></param>
        /// <param name="Size"></param>
        /// <returns></returns>
        public Icon Extract(string File, IconSize Size)
        {
            SHFILEINFO shinfo;              // shell info structure

            // Any failure gives null instead of an exception, so callers must check the result.
            try
            {
                // ------------------------ get icon ----------------------------- //
                shinfo = new SHFILEINFO();
                // Any size other than Large gets the small icon.
                if (Size == IconSize.Large)
                {
                    // The structure size is passed so the shell knows how much it may write; the
                    // return value is ignored, so failure shows up only as a zero hIcon.
                    SHGetFileInfo(File, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), SHGFI_ICON | SHGFI_LARGEICON);
                }
                else
                {
                    SHGetFileInfo(File, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), (SHGFI_ICON | SHGFI_SMALLICON));
                } 


                // ----------------------- create icon --------------------------- //
                // The returned Icon does not own the shell's handle, so a copy is kept and the
                // handle destroyed.
                Icon icon = (Icon)Icon.FromHandle(shinfo.hIcon).Clone();
                DestroyIcon(shinfo.hIcon);
                return icon;
            }

            catch (Exception)
            {
            }
            return null;
        }

        /// <param name="File"></param>
        /// <returns></returns>
        public Icon Extract(string File)
        {
            // Small is the default size.
            return Extract(File, IconSize.Small);
        }
    }
}
