/*
 * Meta kind served by the company meta service and DAO; adds nothing to EntityMeta.
 */
namespace PELDEBEX.ServerCluster.MetaData
{
    public class CompanyMeta : EntityMeta
    {
    }
}
