/*
 * Deep-copies a list by calling Clone on each element and casting every copy back to T.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SplineCreator
{
    static class CollectionExtensions
    {
        public static List<T> Clone<T>(this IList<T> listToClone) where T : ICloneable
        {
            return listToClone.Select(item => (T)item.Clone()).ToList();
        }
    }
}
