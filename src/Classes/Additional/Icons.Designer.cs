namespace SoftProtectPro.Additional
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Icons
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Icons()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SoftProtectPro.Additional.Icons", typeof(Icons).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap _lock
        {
            get
            {
                object obj = ResourceManager.GetObject("_lock", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap disk
        {
            get
            {
                object obj = ResourceManager.GetObject("disk", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap folder_34x34
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_34x34", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap folder_34x34_add
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_34x34_add", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap folder_34x34_add_many
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_34x34_add_many", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap folder_34x34_full
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_34x34_full", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap folder_34x34_muzic
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_34x34_muzic", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap folder_34x34_new
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_34x34_new", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap folder_34x34_pictures
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_34x34_pictures", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap folder_34x34_remove
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_34x34_remove", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap folder_34x34_save_many
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_34x34_save_many", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap folder_34x34_two
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_34x34_two", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap folder_34x34_up
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_34x34_up", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap keys
        {
            get
            {
                object obj = ResourceManager.GetObject("keys", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap microCD_34x34
        {
            get
            {
                object obj = ResourceManager.GetObject("microCD_34x34", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap music
        {
            get
            {
                object obj = ResourceManager.GetObject("music", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap usbFlash_34x34
        {
            get
            {
                object obj = ResourceManager.GetObject("usbFlash_34x34", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap usbFlash_34x34_insert
        {
            get
            {
                object obj = ResourceManager.GetObject("usbFlash_34x34_insert", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap userskey
        {
            get
            {
                object obj = ResourceManager.GetObject("userskey", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
