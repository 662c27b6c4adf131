/*
 * Tests the main window's layout and chrome: which panel starts in front, the side buttons that
 * switch panels and mark themselves, the icon's hover labels, drawing of the empty console and the
 * close button. Protected On* event methods are invoked by reflection, so mouse events are raised
 * without a mouse.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WinfixNEW.Tests
{
    public class WindowTests : WindowTest
    {
        private static readonly string[] Panels = { "opt_panel", "blocked_panel", "packages_panel" };
        private static readonly string[] SideButtons = { "optimization_button", "adblock_button", "packages_button" };

        [Fact]
        public void StartsWithTheOptimizationListInFront()
        {
            Assert.True(window.Visible);
            // A lower child index is nearer the front of the z-order.
            int front = window.Controls.GetChildIndex(Find<Panel>("opt_panel"));
            Assert.True(front < window.Controls.GetChildIndex(Find<Panel>("blocked_panel")));
            Assert.True(front < window.Controls.GetChildIndex(Find<Panel>("packages_panel")));
            var items = Find<ListBox>("opt_list").Items.Cast<string>().ToList();
            // IndexOf gives -1 for a missing header, so the first header must sit at 0 and the
            // rest in ascending order. A missing later header, such as -1 after 0, fails the order
            // check.
            int[] headers = new[] { " Registry keys:", " Services:", " Scheduled tasks:", " Folders:", " DNS:" }.Select(header => items.IndexOf(header)).ToArray();
            Assert.Equal(0, headers[0]);
            Assert.Equal(headers.OrderBy(i => i), headers);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void SideButtonBringsItsPanelToViewAndMarksItself(int tab)
        {
            // Clicking the other buttons first makes sure the tested button changes the state
            // rather than finding it already set.
            Click(SideButtons.Where((button, i) => i != tab).ToArray());
            Click(SideButtons[tab]);
            for (int i = 0; i < Panels.Length; i++)
            {
                Assert.Equal(i == tab, Find<Panel>(Panels[i]).Visible);
                Assert.Equal(i == tab ? Color.FromArgb(70, 70, 70) : Color.FromArgb(40, 40, 40), Find<Button>(SideButtons[i]).BackColor);
            }
        }

        [Fact]
        public void HoveringTheIconShowsDateAndCreator()
        {
            PictureBox icon = Find<PictureBox>("pictureBox1");
            Raise(icon, "OnMouseHover");
            Assert.True(Find<Label>("date").Visible && Find<Label>("creator").Visible);
            Raise(icon, "OnMouseLeave");
            Assert.False(Find<Label>("date").Visible || Find<Label>("creator").Visible);
        }

        [Fact]
        public void ConsoleDrawsNoRowWhileEmpty()
        {
            Assert.Empty(Find<ListBox>("console").Items);
            DrawConsoleRow(-1);
        }

        [Fact]
        public void XButtonClosesTheWindow()
        {
            Click("close_button");
            // Closing a shown modeless form disposes it.
            Assert.True(window.IsDisposed);
        }

        private static void Raise(Control control, string onEvent)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
