/*
 * Replaces the menu strip's background with a vertical linear gradient. The gradient runs from
 * TopColor at the top edge to BottomColor at the bottom edge. Each colour setter calls Invalidate,
 * so a change is repainted on the next paint cycle. Paint is skipped while the strip has zero
 * width or height.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvlatorControlLibrary
{
    public class GradientMenuStrip : MenuStrip
    {
        #region Members

        private Color topColor = Color.FromArgb(196, 195, 194);
        private Color bottomColor = Color.FromArgb(187, 187, 185);

        #endregion

        #region Constructor

        public GradientMenuStrip()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        public Color TopColor
        {
            get { return topColor; }
            set
            {
                topColor = value;
                Invalidate();
            }
        }
        public Color BottomColor
        {
            get { return bottomColor; }
            set
            {
                bottomColor = value;
                Invalidate();
            }
        }

        #endregion

        #region Overridden

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            // LinearGradientBrush throws ArgumentException for an empty rectangle, so a collapsed
            // or hidden strip paints nothing instead.
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
            {
                // The brush is disposed as soon as the fill is done, so each paint creates and
                // releases its own GDI+ brush.
                using (LinearGradientBrush theGradientBrush = new LinearGradientBrush(ClientRectangle, topColor, bottomColor, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(theGradientBrush, ClientRectangle);
                }
            }
        }
       
        # endregion

         // Component Designer code
#region Component Designer code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The container that InitializeComponent creates is disposed only on an explicit Dispose,
        /// not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
#endregion
    }
}
