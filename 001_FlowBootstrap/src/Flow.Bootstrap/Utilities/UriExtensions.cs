using System.Linq;

namespace Flow.Utilities
{
    internal static class UriExtensions
    {
        public static Uri UriCombine(this Uri uri, params string[] paths)
        {
            return new Uri(paths.Aggregate(uri.AbsoluteUri, (current, path) => string.Format("{0}/{1}", current.TrimEnd('/'), path.TrimStart('/'))));
        }
    }
}
