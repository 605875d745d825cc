using System.Drawing;

namespace RENRIREN.My.Resources
{
    /// <summary>
    /// The application's images. The image files are not part of the project, so each one is a
    /// blank placeholder made once in code.
    /// </summary>
    internal static class Resources
    {
        private static Icon mIcon;
        private static Bitmap mApplied_normal;
        private static Bitmap mApplied_modified;
        private static Bitmap mSvn_conflicted;

        internal static Icon Icon
        {
            get { return mIcon ?? (mIcon = System.Drawing.Icon.FromHandle(new Bitmap(32, 32).GetHicon())); }
        }

        internal static Bitmap applied_normal
        {
            get { return mApplied_normal ?? (mApplied_normal = new Bitmap(16, 16)); }
        }

        internal static Bitmap applied_modified
        {
            get { return mApplied_modified ?? (mApplied_modified = new Bitmap(16, 16)); }
        }

        internal static Bitmap svn_conflicted
        {
            get { return mSvn_conflicted ?? (mSvn_conflicted = new Bitmap(16, 16)); }
        }
    }
}
