namespace Selnovia.Forms.Properties {
    using System;


    /// <summary>
    ///   强类型资源类，用于查找本地化的字符串等。
    ///   (Images from Properties/Resources.resx, compiled by resgen to Selnovia.Forms.Properties.Resources.resources.)
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Selnovia.Forms.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap _01099 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_01099", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap _02517 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_02517", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap _03791 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_03791", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap _09966 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_09966", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap clear {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("clear", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Delete {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Delete", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap edit_02 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("edit_02", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Excel {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Excel", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap FrameCaption3 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FrameCaption3", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap left {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("left", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap right {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("right", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap link1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("link1", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap link_close1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("link_close1", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap link_close2 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("link_close2", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap link_rl {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("link_rl", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap pixelicious_013 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pixelicious_013", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap pixelicious_015 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pixelicious_015", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap pixelicious_033 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pixelicious_033", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap pixelicious_106 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pixelicious_106", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap pixelicious_132 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pixelicious_132", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap qq_20 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("qq_20", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap report {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("report", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap save_01 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("save_01", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap select {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("select", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap trans {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("trans", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap 首页 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("首页", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap 上一页 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("上一页", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap 下一页 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("下一页", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap 最后一页 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("最后一页", resourceCulture)));
            }
        }
    }
}
