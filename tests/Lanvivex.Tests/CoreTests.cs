/*
 * Checks two static helpers of the core library: the password cipher's round trip, and Msg.Get
 * choosing a phrase table by the culture that the registered environment reports. Culture is a
 * stub environment whose name can be changed mid-test and whose Translate marks its output with a
 * CN: prefix.
 */
using Winton.Core;
using Winton.Lanvivex.Resource;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lanvivex.Tests
{
    public class CoreTests
    {
        private class Culture : ICoreEnvironment
        {
            public string Name;
            public bool IsDebug() => false;
            public string GetCulture() => Name;
            public string TranslateFieldName(string tableName, string field, string displayName) => displayName;
            public string Translate(string key) => "CN:" + key;
            public int GetDecimalScale(string scaleType) => 2;
            public string GetUserId() => "";
        }

        [Fact]
        public void SavedPasswordDecryptsToWhatWasTyped()
        {
            var stored = "Abc-123!x".EncryptStrNew();
            Assert.NotEqual("Abc-123!x", stored);
            Assert.Equal("Abc-123!x", stored.DecryptStrNew());
            // A null string encrypts to an empty string rather than throwing.
            Assert.Equal("", ((string)null).EncryptStrNew());
        }

        [Fact]
        public void MsgGetPicksTheTableByCulture()
        {
            var previous = CoreEnvironment.Instance;
            try
            {
                var env = new Culture { Name = "zh-TW" };
                CoreEnvironment.RegisterHelper(env);
                Assert.Equal("不顯示", Msg.Get("不顯示"));
                env.Name = "zh-CN";
                Assert.Equal("不显示", Msg.Get("不顯示"));
                // A phrase missing from the table falls to the environment's Translate under
                // zh-CN, hence the CN: prefix; under en-US below, it comes back unchanged.
                Assert.Equal("CN:未收錄的句子", Msg.Get("未收錄的句子"));
                env.Name = "en-US";
                Assert.Equal("Not displayed", Msg.Get("不顯示"));
                Assert.Equal("未收錄的句子", Msg.Get("未收錄的句子"));
            }
            finally
            {
                // The previous environment is restored even when an assertion fails, so later
                // tests see the global state they expect.
                CoreEnvironment.RegisterHelper(previous);
            }
        }
    }
}
