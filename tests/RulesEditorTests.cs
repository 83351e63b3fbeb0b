using System.IO;
using Fiddler;
using QWhale.Editor;
using Xunit;

namespace RulesTab2.Tests
{
    /// <summary>
    /// The jobs of the rules tab, run in the host window.
    /// </summary>
    public class RulesEditorTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture oHost;

        public RulesEditorTests(HostFixture oFixture)
        {
            oHost = oFixture;
        }

        [Fact]
        public void StartShowsSampleRulesInAHostTab()
        {
            string sShown = oHost.Run(() => oHost.Control<SyntaxEdit>(oHost.Editor, "txtScript").Text);
            Assert.Equal(File.ReadAllText(CONFIG.GetPath("SampleRules")), sShown);
        }
    }
}
