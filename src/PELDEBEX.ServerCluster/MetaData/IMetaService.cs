/*
 * Load and batch-update contract. The tests expect LoadAll to leave out soft-deleted metas unless
 * isIncludeDelete is true.
 */
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    public interface IMetaService<T>
    {
        IList<T> LoadAll(bool isIncludeDelete = false);

        UpdateBag<T> Update(UpdateBag<T> objects);
    }
}
