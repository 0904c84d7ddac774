/*
 * Extension methods for sequences, comparable values, 2D points and rectangles, directories, byte
 * arrays and DateTime values. They keep no state, so they can be called in any order.
 * DistanceBetweenPrecise builds on VectorLength, which returns a squared length.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.IO;
using System.Drawing;

namespace Helpers
{
	internal static class CompatExtensions
	{
		#region IEnumerable
        /// <summary>
        /// Lazily groups items between separator matches, and the separators themselves are
        /// dropped. With the predicate x == 0, [1,0,2] gives [1] and [2]. Without
        /// removeEmptyEntries, [0,0] gives three empty lists, because each separator closes a group
        /// and the last group is always yielded.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> SplitBy<T>(this IEnumerable<T> source, Func<T, bool> separatePredicate, bool removeEmptyEntries = false)
        {
            var addcollection = false;
            var anyItemInCollection = false;
            var collection = new List<T>();
            foreach (var item in source)
            {
                if (separatePredicate(item))
                {
                    addcollection =
                        !removeEmptyEntries
                        || (removeEmptyEntries && anyItemInCollection);

                    if (addcollection)
                        yield return collection;
                    // A fresh list is needed because the one just yielded now belongs to the
                    // caller.
                    collection = new List<T>();
                    anyItemInCollection = false;
                }
                else
                {
                    collection.Add(item);
                    anyItemInCollection = true;
                }
            }
            // Emits the group after the final separator, or the whole input if no separator was
            // found.
            addcollection =
                !removeEmptyEntries
                || (removeEmptyEntries && anyItemInCollection);
            if (addcollection)
                yield return collection;
        }
		#endregion IEnumerable
        #region IComparable
		public static bool IsAnyOf<T>(this T value, params T[] args)
		{
	        return args.Contains(value);
		}
		public static bool IsInSet<T>(this T value, IEnumerable<T> args)
		{
		    return args.Contains(value);
		}
        /// <summary>
        /// Enumerable.Any throws on a null source, while HasAnyElement returns false for it.
        /// </summary>
        public static bool IsEmpty<TSource>(this IEnumerable<TSource> source)
        {
            return source.Any() == false;
        }
        public static bool HasAnyElement<TSource>(this IEnumerable<TSource> source)
        {
            if (source != null)
                return source.Any();
            else
                return false;
        }
        /// <summary>
        /// Returns false for an empty source. The source is enumerated twice. For a value-type
        /// TResult the null check is always true.
        /// </summary>
        public static bool SelectsAll<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
        {
            return source.Any() && source.All(x => selector(x) != null);
        }
		#endregion IComparable

		#region IList
		/// <summary>
		/// Lazy, so the source is only read when the result is enumerated.
		/// </summary>
		public static IEnumerable<T> AppendItem<T>(this IEnumerable<T> source, T obj)
		{
		    return source.Concat(new[] { obj });
		}
		#endregion IList

		#region 2D geometry
		public static double DistanceBetween(this Point a, Point b)
		{
		    var xo = a.X - b.X;
		    var yo = a.Y - b.Y;
		    return Math.Sqrt(xo * xo + yo * yo);
		}
		public static double DistanceBetweenPrecise(this System.Drawing.PointF a, System.Drawing.PointF b)
		{
		    // VectorLength gives the sum of squares, so the root is the distance. For example,
		    // (3,4) and (0,0) give 25, and the root of 25 is 5.
		    return Math.Sqrt(VectorLength(new System.Drawing.PointF(a.X - b.X, a.Y - b.Y)));
		}
		public static double DistanceBetweenWpf(this System.Windows.Point a, System.Windows.Point b)
		{
		    var xo = a.X - b.X;
		    var yo = a.Y - b.Y;
		    return Math.Sqrt(xo * xo + yo * yo);
		}
		public static double VectorLength(this System.Drawing.PointF a)
		{
		    return a.X * a.X + a.Y * a.Y;
		}
		/// <summary>
		/// Gives the bounding box of all rectangles. The sequence is enumerated four times, and Min
		/// throws InvalidOperationException if it is empty.
		/// </summary>
		public static RectangleF UnionAll(this IEnumerable<RectangleF> rectangles)
		{
            return RectangleF.FromLTRB(rectangles.Min(rect => rect.Left), rectangles.Min(rect => rect.Top), rectangles.Max(rect => rect.Right), rectangles.Max(rect => rect.Bottom));
		}
		#endregion 2D geometry

		#region IO
		public static IEnumerable<T> Copy<T>(this IEnumerable<T> source)
		{
			return source.ToList();
		}
		public static List<T> ToList<T>(this IEnumerable<T> source)
		{
		    return new List<T>(source);
		}		
		/// <summary>
		/// Sums the byte lengths of every file in the whole subtree.
		/// </summary>
		public static long GetTotalSize(this DirectoryInfo a)
		{
	        return a.GetFiles("*.*", SearchOption.AllDirectories).Sum(file => file.Length);
		}
		#endregion IO
        #region Byte
        public static bool BytesEqual(this byte[] a, byte[] b)
        {
            // Checking the lengths first means MemCmp compares exactly a.Length bytes of both
            // arrays.
            if (a.Length != b.Length)
                return false;
            return NativeMethods.MemCmp(a, b, a.Length) == 0;
        }
        #endregion Arrays
        #region ICollection
        public static void RemoveWhere<T>(this IList<T> items, Func<T, bool> predicate)
        {
            // Walking backwards means RemoveAt only shifts items that have already been checked.
            for (var i = items.Count - 1; i >= 0; --i)
                if (predicate(items[i]))
                    items.RemoveAt(i);
        }
        /// <summary>
        /// Bounds are exclusive by default. 5.IsBetween(1, 5) is false, but it is true with
        /// includeMinMax.
        /// </summary>
        public static bool IsBetween<T>(this T value, T min, T max, bool includeMinMax = false)
        where T : IComparable<T>
        {
            return includeMinMax ?
                       value.CompareTo(min) >= 0 && value.CompareTo(max) <= 0 :
                       value.CompareTo(min) > 0 && value.CompareTo(max) < 0;
        }
        #endregion ICollection
        #region DateTime
        public static string ToIsoText(this DateTime a)
        {
	        // 'Z' is written as a literal character. The value's Kind is neither checked nor
	        // converted.
	        return a.ToString("yyyyMMddTHHmmssZ");
        }
        #endregion
	}
}
