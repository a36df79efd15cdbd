/*
 * Meta kind served by the opportunity meta service and DAO; adds nothing to EntityMeta.
 */
namespace PELDEBEX.ServerCluster.MetaData
{
    public class OpportunityMeta : EntityMeta
    {
    }
}
