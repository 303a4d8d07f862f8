/*
 * Constraint that job-info struct types passed to IPLCManager must implement.
 */
namespace Garretor.Middleware.Entities
{
    public interface IJobInfo
    {
        void Notices_FieldOnly();
    }
}
