/*
 * Checks that the built program embeds the compiled main window page in its WPF resource set.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace HanziFloat.Tests
{
    public class StartupTests
    {
        [Fact]
        public void CompiledResourcesHoldThePageThatStartupUriOpens()
        {
            // Loaded by name, so that none of the program's WPF types is touched.
            var program = Assembly.Load("HanziFloat");
            // Null here means no such resource, which fails the NotNull check.
            using var stream = program.GetManifestResourceStream("HanziFloat.g.resources");
            Assert.NotNull(stream);
            using var reader = new ResourceReader(stream);
            var names = reader.Cast<DictionaryEntry>().Select(entry => (string)entry.Key);
            // WPF stores these names in lowercase, so the expected key is lowercase.
            Assert.Contains("mainwindow.baml", names);
        }
    }
}
