/*
 * Checks the main window as it opens with no files. It has made a processor, its only docked
 * content is the controller on the left, and of the three menus checked only File is enabled.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileViewer.Views;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace FileViewer.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Reads a private instance field of the form by name; a wrong name makes GetField return
        /// null and the read throw.
        /// </summary>
        private static T Field<T>(MainForm form, string name) =>
            (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void MainFormStartsWithItsProcessorAndTheControllerDockedLeft()
        {
            var (form, processor) = TestRecordings.Open();
            using (form)
            {
                Assert.NotNull(processor);
                var content = Field<DockPanel>(form, "DockPanel").Contents.Single();
                Assert.IsType<ControllerView>(content);
                Assert.Equal(DockState.DockLeft, content.DockHandler.DockState);
                Assert.False(Field<ToolStripMenuItem>(form, "dataToolStripMenuItem").Enabled);
                Assert.False(Field<ToolStripMenuItem>(form, "optionsToolStripMenuItem").Enabled);
                Assert.True(Field<ToolStripMenuItem>(form, "fileToolStripMenuItem").Enabled);
            }
        }
    }
}
