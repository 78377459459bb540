using Xunit;

namespace SC2WW_Script_Editor.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpens()
        {
            using (var form = new Main())
            {
                Assert.NotNull(form);
            }
        }
    }
}
