/*
 * One batch of metas to add, update and delete. The three lists always start empty, while Items is
 * null unless the list constructor sets it, as it is for results.
 */
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Object
{
    public class UpdateBag<T>
    {
        public UpdateBag()
        {
        }

        public UpdateBag(IList<T> items)
        {
            Items = items;
        }

        public IList<T> Items { get; }

        public IList<T> AddList { get; } = new List<T>();

        public IList<T> UpdateList { get; } = new List<T>();

        public IList<T> DeleteList { get; } = new List<T>();
    }
}
