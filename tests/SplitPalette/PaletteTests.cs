/*
 * Loads the split palette commands, runs the main palette command, finds the button next to the
 * label that names the geology palette and clicks it. It then checks that the click queues that
 * palette's command on the command line, and that running the command shows the palette with its
 * eight tabs.
 */
using System.Linq;
using System.Windows.Forms;
using HostRunner;
using Xunit;

namespace Tests.SplitPalette
{
    public class PaletteTests
    {
        static Form Shown(string title)
        {
            // Matches only visible forms by title; gives null when none is shown.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == title);
        }

        [Fact]
        public void MainPaletteButtonOpensThePaletteItNames()
        {
            CommandLine commandLine = new CommandLine();
            commandLine.Load(typeof(global::SplitPalette.Palette).Assembly);
            // Initialize builds the palettes hidden.
            Assert.Null(Shown("Геология"));

            commandLine.Run("SPLITPALETTE");
            Form main = Shown("СПЛИТ");
            Assert.NotNull(main);
            // The buttons sit in a single table inside the first control of the first tab page.
            TableLayoutPanel buttons = main.Controls.OfType<TabControl>().Single().TabPages[0].Controls[0].Controls.OfType<TableLayoutPanel>().Single();
            // Column 1 holds the labels; Single throws unless exactly one row matches, and the
            // button in column 0 of that row is clicked.
            int row = Enumerable.Range(0, buttons.RowCount).Single(r => buttons.GetControlFromPosition(1, r).Text == "Геология (палитра инструментов)");
            ((Button)buttons.GetControlFromPosition(0, row)).PerformClick();

            // The click sends the command name to the command line, which runs it next.
            string sent = commandLine.Take();
            // Take returns the queued text, so the command runs only when it is passed to Run.
            Assert.Equal("SPLITPALETTEGEOLOGY", sent);
            commandLine.Run(sent);
            Form geology = Shown("Геология");
            Assert.NotNull(geology);
            Assert.Equal(8, geology.Controls.OfType<TabControl>().Single().TabCount);
        }
    }
}
