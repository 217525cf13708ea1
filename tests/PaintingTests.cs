/*
 * Tests the painting and click handling of the gradient controls, the tab control and the
 * measurement tree. It calls their non-public handlers through reflection with a Graphics over an
 * offscreen bitmap, then reads single pixels back. The assertions therefore depend on where each
 * control draws, and on a new bitmap starting out transparent black.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using EvlatorControlLibrary;
using JalviTo;
using Xunit;

namespace ShowCase.Tests
{
    public class PaintingTests
    {
        /// <summary>
        /// Starts at the runtime type and walks up the base types until one declares the method, so
        /// an override in a derived control is found before the base version. If no type declares
        /// the name, type becomes null after object and the next GetMethod throws
        /// NullReferenceException.
        /// </summary>
        private static void Invoke(object target, string method, params object[] arguments)
        {
            System.Type type = target.GetType();
            while (type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null)
            {
                type = type.BaseType;
            }
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(target, arguments);
        }

        private static Bitmap PaintBackground(Control control)
        {
            // The bitmap matches the control's size, so the control's client rectangle covers all
            // of it.
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                Invoke(control, "OnPaintBackground", new PaintEventArgs(graphics, control.ClientRectangle));
            }
            return bitmap;
        }

        [Fact]
        public void GradientPanelAndStripsPaintFromTopToBottomColour()
        {
            Control[] controls = { new GradientPanel(), new GradientToolStrip(), new GradientMenuStrip(), new GradientStatusStrip() };
            foreach (Control control in controls)
            {
                control.Size = new Size(40, 40);
                // The properties are set by name, so one loop serves all four control types.
                control.GetType().GetProperty("TopColor").SetValue(control, Color.Red);
                control.GetType().GetProperty("BottomColor").SetValue(control, Color.Blue);
                Bitmap bitmap = PaintBackground(control);
                // Row 0 of 40 is almost all top colour and row 39 almost all bottom colour, so
                // loose thresholds stand in for exact values; the type name is the failure
                // message.
                Assert.True(bitmap.GetPixel(20, 0).R > 200 && bitmap.GetPixel(20, 0).B < 50, control.GetType().Name);
                Assert.True(bitmap.GetPixel(20, 39).B > 200 && bitmap.GetPixel(20, 39).R < 50, control.GetType().Name);
                // Painting with an empty client rectangle passes as long as the handler does not
                // throw.
                control.Size = new Size(0, 0);
                Invoke(control, "OnPaintBackground", new PaintEventArgs(Graphics.FromImage(bitmap), control.ClientRectangle));
            }
        }

        [Fact]
        public void TabControlPaintsTheSelectedTabInItsOwnColours()
        {
            using (EvlatorTabControl tabs = new EvlatorTabControl())
            {
                tabs.TabPages.Add("Report");
                // Top and bottom share one colour per state, so the tab body is that exact colour
                // and can be compared by ToArgb.
                tabs.TopColor = Color.Green;
                tabs.BottomColor = Color.Green;
                tabs.SelectedTopColor = Color.Blue;
                tabs.SelectedBottomColor = Color.Blue;
                Bitmap bitmap = new Bitmap(60, 30);
                Rectangle bounds = new Rectangle(0, 0, 60, 30);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    Invoke(tabs, "OnDrawItem", new DrawItemEventArgs(graphics, tabs.Font, bounds, 0, DrawItemState.None));
                    Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(55, 25).ToArgb());
                    // The selected draw goes over the unselected one on the same bitmap, so it
                    // must cover the sampled pixel.
                    Invoke(tabs, "OnDrawItem", new DrawItemEventArgs(graphics, tabs.Font, bounds, 0, DrawItemState.Selected));
                    Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(55, 25).ToArgb());
                    // Near its top edge the selected tab shows a fixed colour that is none of the
                    // four set above.
                    Assert.Equal(Color.FromArgb(255, 206, 145).ToArgb(), bitmap.GetPixel(55, 2).ToArgb());
                }
            }
        }

        [Fact]
        public void MeasurementNodesDrawInColumnsAndSectionsExpandOnClick()
        {
            using (StructuredReport sr = new StructuredReport(TestData.File("ECHOSR")))
            using (Form form = new Form())
            using (CardiacMeasurementTree tree = new CardiacMeasurementTree())
            {
                form.Size = new Size(800, 600);
                tree.Dock = DockStyle.Fill;
                form.Controls.Add(tree);
                // Showing the form lays out the TreeView, so node Bounds are real for drawing and
                // hit testing.
                form.Show();
                tree.SetSR(sr);
                TreeView view = tree.TreeViewControl;
                TreeNode section = view.Nodes[1];
                TreeNode measurement = view.Nodes[0].Nodes[0].Nodes[1];

                Bitmap bitmap = new Bitmap(view.Width, view.Height);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    Invoke(tree, "fTreeView_DrawNode", view, new DrawTreeNodeEventArgs(graphics, section, section.Bounds, TreeNodeStates.Default));
                    Color row = bitmap.GetPixel(view.Width - 5, section.Bounds.Top + 1);
                    // A section row is filled to the right edge in a colour near
                    // TopColorRootNodes; only blue is compared, within 20.
                    Assert.True(row.A == 255 && System.Math.Abs(row.B - tree.TopColorRootNodes.B) < 20, row.ToString());
                    Invoke(tree, "fTreeView_DrawNode", view, new DrawTreeNodeEventArgs(graphics, measurement, measurement.Bounds, TreeNodeStates.Default));
                    // A measurement row leaves the right edge untouched, so that pixel keeps the
                    // bitmap's initial ARGB of 0.
                    Assert.Equal(0, bitmap.GetPixel(view.Width - 5, measurement.Bounds.Top + 1).ToArgb());
                }

                Point click = new Point(section.Bounds.Left + 2, section.Bounds.Top + 2);
                Invoke(tree, "fTreeView_MouseDown", view, new MouseEventArgs(MouseButtons.Left, 1, click.X, click.Y, 0));
                Assert.False(section.IsExpanded);
                // The same click gives opposite expansion states, so each click's outcome depends
                // on the state the previous one left.
                Invoke(tree, "fTreeView_MouseDown", view, new MouseEventArgs(MouseButtons.Left, 1, click.X, click.Y, 0));
                Assert.True(section.IsExpanded);
            }
        }
    }
}
