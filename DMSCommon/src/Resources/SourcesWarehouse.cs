/*
 * Decodes each embedded resource of this assembly whose manifest name starts with the prefix into
 * an Image, keyed by that full name; an empty prefix matches every resource.
 */
using System.Collections;
using System.Drawing;
using System.Reflection;

namespace DMS.Common.Resources
{
    public static class SourcesWarehouse
    {
        /// <summary>
        /// 取名称以 prefix 开头的图片:名称 -> Image
        /// </summary>
        public static Hashtable GetPictureSourcesSet(string prefix)
        {
            Hashtable set = new Hashtable();
            Assembly asm = typeof(SourcesWarehouse).Assembly;
            foreach (string name in asm.GetManifestResourceNames())
            {
                if (name.StartsWith(prefix))
                    set[name] = Image.FromStream(asm.GetManifestResourceStream(name));
            }
            return set;
        }
    }
}
