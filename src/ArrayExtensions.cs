using System.Collections.Generic;

namespace FileViewer
{
    /// <summary>
    /// The helpers of <see cref="Extensions"/> as extension methods on arrays.
    /// </summary>
    public static class ArrayExtensions
    {
        public static T[] SubArray<T>(this T[] data, int index, int length) => Extensions.SubArray(data, index, length);

        public static List<int> FindSubarray<T>(this T[] data, T[] pattern) => Extensions.FindSubarray(data, pattern);
    }
}
