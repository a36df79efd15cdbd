/*
 * Kinds of change message, one for each meta kind's message service.
 */
namespace PELDEBEX.ServerCluster.Entity
{
    public enum MessageType
    {
        COMPANY_META,
        CONTACT_META,
        OPPORTUNITY_META,
        PROJECT_META,
        TaskMeta
    }
}
