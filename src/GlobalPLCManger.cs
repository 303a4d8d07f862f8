/*
 * Each construction stores the given manager in the static Instance, replacing any earlier one.
 */
namespace Garretor.Middleware
{
    public sealed class GlobalPLCManger
    {
        public static IPLCManager Instance { get; private set; }

        public GlobalPLCManger(IPLCManager instance)
        {
            Instance = instance;
        }
    }
}
