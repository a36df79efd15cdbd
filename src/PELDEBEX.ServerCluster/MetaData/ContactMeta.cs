/*
 * Meta kind served by the contact meta service and DAO; adds nothing to EntityMeta.
 */
namespace PELDEBEX.ServerCluster.MetaData
{
    public class ContactMeta : EntityMeta
    {
    }
}
