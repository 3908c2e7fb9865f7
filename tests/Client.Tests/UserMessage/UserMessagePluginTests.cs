/*
 * Checks that the user-message plug-in returns its form, returns that same instance again, and
 * passes its communicator to the module's memory singleton.
 */
using UserMessageService;
using Xunit;

namespace Client.Tests.UserMessage
{
    public class UserMessagePluginTests
    {
        [Fact]
        public void GetFormReturnsItsWindowAndHandsTheCommunicatorOn()
        {
            UserMessagePlugin.UserMessagePlugin plugin = new UserMessagePlugin.UserMessagePlugin();
            plugin.Initialize();
            using (System.Windows.Forms.Form form = plugin.GetForm(true))
            {
                Assert.IsType<UserMessageView.UserMessageForm>(form);
                // A second GetForm call must give back the same window rather than build a new
                // one.
                Assert.Same(form, plugin.GetForm(true));
                Assert.Same(plugin.HttpCommunicate, UserMessageMemoryData.GetInstance().UserMessageCommunicate);
            }
        }
    }
}
