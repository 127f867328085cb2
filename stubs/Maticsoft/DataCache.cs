// Stand-in for Maticsoft.Common.DataCache (outside library of the code generator the BLL classes come from):
// an in-process object cache with the two members the BLLs call, written from their calls.
using System;
using System.Runtime.Caching;

namespace Maticsoft.Common
{
    /// <summary>
    /// In-process cache of model objects, keyed by string.
    /// </summary>
    public class DataCache
    {
        private static readonly MemoryCache cache = MemoryCache.Default;

        /// <summary>
        /// Returns the object stored under the key, or null when there is none (or it has expired).
        /// </summary>
        public static object GetCache(string CacheKey)
        {
            return cache.Get(CacheKey);
        }

        /// <summary>
        /// Stores the object under the key until absoluteExpiration; a non-zero slidingExpiration
        /// makes it expire after that much time without a read instead.
        /// </summary>
        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            if (objObject == null)
            {
                return;
            }
            CacheItemPolicy policy = new CacheItemPolicy();
            if (slidingExpiration > TimeSpan.Zero)
            {
                policy.SlidingExpiration = slidingExpiration;
            }
            else
            {
                policy.AbsoluteExpiration = new DateTimeOffset(absoluteExpiration);
            }
            cache.Set(CacheKey, objObject, policy);
        }
    }
}
