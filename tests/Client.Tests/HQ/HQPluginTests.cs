/*
 * Builds each HQ plug-in through its parameterless constructor, calls Initialize and then asks it
 * for its window. The window's title must match the plug-in's quote name. Its labServer label must
 * show the plug-in's ServerInfo address and port, joined by a colon, together with the module
 * name. The six cases share no state.
 */
using System.Windows.Forms;
using PluginInterface;
using Xunit;

namespace Client.Tests.HQ
{
    public class HQPluginTests
    {
        /// <summary>
        /// Each HQ plug-in reads its config and opens the quote window pointed at the configured server.
        /// </summary>
        [Theory]
        [InlineData(typeof(QuoteHQPlugin.ReactHQPlugin), "ReactHQ", "ReactModule")]
        [InlineData(typeof(QuoteHQPlugin.QuoteHQPlugin), "QuoteHQ", "QuoteModule")]
        [InlineData(typeof(ISSUEHQPlugin.ISSUEHQPlugin), "IssueHQ", "ISSUEModule")]
        [InlineData(typeof(PopQuoteHQPlugin.PopQuoteHQPlugin), "QuoteHQ", "QuoteModule")]
        [InlineData(typeof(PopQuoteHQPlugin.PopReactHQPlugin), "ReactHQ", "ReactModule")]
        [InlineData(typeof(TimebargainHQPlugin.TimebargainHQPlugin), "TimebarginHQ", "TimebargainModule")]
        public void GetFormOpensTheQuoteWindowOnTheConfiguredServer(System.Type pluginType, string hqName, string module)
        {
            Plugin plugin = (Plugin)System.Activator.CreateInstance(pluginType);
            // Initialize comes before GetForm, and ServerInfo is read after both to build the
            // expected label text.
            plugin.Initialize();

            Form form = plugin.GetForm(true);

            Assert.Equal(hqName, form.Text);
            string shown = form.Controls["labServer"].Text;
            Assert.Contains(plugin.ServerInfo.IPAddress + ":" + plugin.ServerInfo.Port, shown);
            Assert.Contains(module, shown);
        }
    }
}
