/*
 * Checks that GlobalPLCManger.Instance is static state that each new GlobalPLCManger overwrites,
 * so the manager handed in last wins.
 */
using System.Reflection;
using Xunit;

namespace Garretor.Middleware.Tests
{
    public class GlobalPLCMangerTests
    {
        public class ManagerProxy : DispatchProxy
        {
            /// <summary>
            /// Gives a do-nothing IPLCManager: every call returns null, which is enough because
            /// only object identity is checked.
            /// </summary>
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                return null;
            }
        }

        [Fact]
        public void Instance_IsTheLatestManagerHandedIn()
        {
            var first = DispatchProxy.Create<IPLCManager, ManagerProxy>();
            var second = DispatchProxy.Create<IPLCManager, ManagerProxy>();

            new GlobalPLCManger(first);
            new GlobalPLCManger(second);

            Assert.Same(second, GlobalPLCManger.Instance);
        }
    }
}
