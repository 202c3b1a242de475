// Stand-in for the DotNet.Utilities helper library: RandomHelper (distinct random integers, bounds inclusive).
using System;
using System.Linq;

namespace DotNet.Utilities
{
    public class RandomHelper
    {
        private static readonly Random shared = new Random();

        /// <summary>count distinct numbers from min to max (both inclusive); the same seed gives the same numbers.</summary>
        public int[] GetRandomArray(int seed, int count, int min, int max)
        {
            return Pick(new Random(seed), count, min, max);
        }

        /// <summary>count distinct numbers from min to max (both inclusive).</summary>
        public int[] GetRandomArray(int count, int min, int max)
        {
            lock (shared) return Pick(new Random(shared.Next()), count, min, max);
        }

        /// <summary>One number from min to max (both inclusive).</summary>
        public int GetRandomInt(int min, int max)
        {
            lock (shared) return shared.Next(min, max + 1);
        }

        private static int[] Pick(Random r, int count, int min, int max)
        {
            if (count < 0 || count > max - min + 1)
                throw new ArgumentOutOfRangeException(nameof(count));
            int[] pool = Enumerable.Range(min, max - min + 1).ToArray();
            for (int i = 0; i < count; i++)
            {
                int j = r.Next(i, pool.Length);
                int t = pool[i]; pool[i] = pool[j]; pool[j] = t;
            }
            return pool.Take(count).ToArray();
        }
    }
}
