using System.Linq;
using IO.Intercom.Android.Sdk;
using IO.Intercom.Android.Sdk.Identity;
using Java.Interop;
using Xunit;

namespace Belrelix.Tests
{
    public class IntercomBindingTests
    {
        [Fact]
        public void BindingCallsReachTheJavaMethodsTheyName()
        {
            var client = Intercom.Client();
            Assert.NotNull(client);

            var registration = Registration.Create().WithUserId("7");
            var attributes = new UserAttributes.Builder().WithEmail("a@b.c").Build();
            client.RegisterIdentifiedUser(registration);
            client.UpdateUser(attributes);
            client.LogEvent("x");

            JniCall[] calls;
            lock (JniRuntimeLog.Calls) calls = JniRuntimeLog.Calls.ToArray();
            Assert.Contains(calls, c => c.Method == "withUserId" && c.Args.SequenceEqual(new object[] { "7" }));
            Assert.Contains(calls, c => c.Method == "withEmail" && c.Args.SequenceEqual(new object[] { "a@b.c" }));
            var mine = calls.Where(c => c.Target == client).ToArray();
            Assert.Equal(new[] { "registerIdentifiedUser", "updateUser", "logEvent" }, mine.Select(c => c.Method));
            Assert.All(mine, c => Assert.Equal("io/intercom/android/sdk/Intercom", c.Type));
            Assert.Same(registration, mine[0].Args[0]);
            Assert.Same(attributes, mine[1].Args[0]);
            Assert.Equal("x", mine[2].Args[0]);
        }
    }
}
