using System.Reflection;

namespace EmbeddedResources
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class ToolbarIcons
    {
        private static global::System.Resources.ResourceManager d;

        private static global::System.Globalization.CultureInfo e;

        internal ToolbarIcons()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(d, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(C.A(1), typeof(ToolbarIcons).Assembly);
                    d = temp;
                }
                return d;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return e;
            }
            set
            {
                e = value;
            }
        }

        internal static global::System.Drawing.Bitmap AlignTableCellMiddleCenterHS
        {
            get
            {
                object obj = ResourceManager.GetObject(C.A(8), e);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AlignTableCellMiddleLeftJustHS
        {
            get
            {
                object obj = ResourceManager.GetObject(C.A(65), e);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AlignTableCellMiddleRightHS
        {
            get
            {
                object obj = ResourceManager.GetObject(C.A(126), e);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FindHS
        {
            get
            {
                object obj = ResourceManager.GetObject(C.A(181), e);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FindNextHS
        {
            get
            {
                object obj = ResourceManager.GetObject(C.A(194), e);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap IndentHS
        {
            get
            {
                object obj = ResourceManager.GetObject(C.A(215), e);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap InsertPictureHS
        {
            get
            {
                object obj = ResourceManager.GetObject(C.A(232), e);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap List_BulletsHS
        {
            get
            {
                object obj = ResourceManager.GetObject(C.A(263), e);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap OutdentHS
        {
            get
            {
                object obj = ResourceManager.GetObject(C.A(292), e);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ZoomIn
        {
            get
            {
                object obj = ResourceManager.GetObject(C.A(311), e);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ZoomOut
        {
            get
            {
                object obj = ResourceManager.GetObject(C.A(324), e);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
