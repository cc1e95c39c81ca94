using System;
using System.Collections.Generic;

namespace FileViewer
{
    /// <summary>
    /// Array helpers of the data extractors, called by name through <c>using static</c>.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Copies length elements of data from index on.
        /// </summary>
        public static T[] SubArray<T>(T[] data, int index, int length)
        {
            var result = new T[length];
            Array.Copy(data, index, result, 0, length);
            return result;
        }

        /// <summary>
        /// Start indices of every place where pattern stands in data.
        /// </summary>
        public static List<int> FindSubarray<T>(T[] data, T[] pattern)
        {
            var comparer = EqualityComparer<T>.Default;
            var indices = new List<int>();
            for (int start = 0; start <= data.Length - pattern.Length; start++)
            {
                int i = 0;
                while (i < pattern.Length && comparer.Equals(data[start + i], pattern[i])) i++;
                if (i == pattern.Length) indices.Add(start);
            }
            return indices;
        }
    }
}
