/*
 * xUnit tests that start Program.Main on an STA thread, wait for its window and check the title,
 * proxy and package type, then check category lookup by ID.
 */
using System;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AntiMalwareToolkit.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainReadsArgumentsSetsProxyAndOpensTheWindow()
        {
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // Windows Forms needs an STA thread, so Main runs apart from the test while this
            // thread polls.
            Thread thread = new Thread(() => main.Invoke(null, new object[] { new[] { "/package:Basic", "-x" } }));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            Form window = null;
            // Polls every 100 ms, up to 300 times (about 30 seconds), for a form whose handle
            // exists.
            for (int i = 0; i < 300 && window == null; i++)
            {
                Thread.Sleep(100);
                if (Application.OpenForms.Count > 0 && Application.OpenForms[0].IsHandleCreated)
                    window = Application.OpenForms[0];
            }
            Assert.NotNull(window);

            // The form belongs to Main's thread, so reading its title and closing it go through
            // Invoke.
            string title = (string)window.Invoke(new Func<string>(() => window.Text));
            window.Invoke(new Action(window.Close));
            Assert.True(thread.Join(10000));

            Assert.EndsWith(Program.AppVersion, title);
            Assert.Same(Program.Web.Proxy, WebRequest.DefaultWebProxy);
            Assert.Equal("Basic", Program.PackageType);
        }

        [Fact]
        public void GetCategoryIndexGivesThePositionOrMinusOne()
        {
            Program.CategoriesList.Add(new Program.CategoryInfo { ID = 7 });
            Program.CategoriesList.Add(new Program.CategoryInfo { ID = 3 });

            // With IDs 7 then 3 added, ID 3 sits at index 1, and the absent ID 5 gives -1.
            Assert.Equal(1, Program.GetCategoryIndex(3));
            Assert.Equal(-1, Program.GetCategoryIndex(5));
        }
    }
}
