/*
 * Verifies the main form's title and several controls right after startup, running every assertion
 * inside app.Ui with the App instance supplied to the constructor.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WiFiModuleProtocolTester.Tests
{
    /// <summary>
    /// The xUnit collection makes every test in "App" run one at a time rather than in parallel.
    /// </summary>
    [Collection("App")]
    public class StartTests
    {
        readonly App app;

        public StartTests(App app)
        {
            this.app = app;
        }

        [Fact]
        public void StartShowsVersionAndLoadsLastInfoFile()
        {
            app.Ui(() =>
            {
                // The title needs one word without spaces, a space, then 3.0.1. and 11 or 12
                // digits, e.g. "Tester 3.0.1.12345678901".
                Assert.Matches(@"^\S+ 3\.0\.1\.\d{11,12}$", app.MainForm.Text);
                Assert.Equal("M100", App.Get<TextBox>(app.MainForm, "txtModel").Text);
                Assert.Equal("1.2.3.4", App.Get<TextBox>(app.MainForm, "txtVersion").Text);
                Assert.Equal(new[] { "1：缺水", "3：过热" }, App.Get<Panel>(app.MainForm, "pFaults").Controls.Cast<Control>().Select(c => c.Text));
                Assert.Equal(14, App.Get<Panel>(app.MainForm, "pProperties").Controls.Count);
            });
        }
    }
}
