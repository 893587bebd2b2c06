using System;
using System.Collections.Generic;

namespace RT2_5.Models.Extensions
{
    /// <summary>Helpers on sequences that the services use to keep query parameter lists short.</summary>
    public static class CollectionExtensions
    {
        /// <summary>Splits the items into consecutive lists of at most size items, in order: 250 items by 100 give 100, 100, 50.</summary>
        public static IEnumerable<List<T>> Batch<T>(this IEnumerable<T> source, int size)
        {
            if (size <= 0) throw new ArgumentOutOfRangeException(nameof(size));
            var batch = new List<T>(size);
            foreach (var item in source)
            {
                batch.Add(item);
                if (batch.Count == size) { yield return batch; batch = new List<T>(size); }
            }
            if (batch.Count > 0) yield return batch;
        }
    }
}
