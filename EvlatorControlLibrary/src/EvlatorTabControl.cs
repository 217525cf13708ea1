/*
 * Paints each tab header itself instead of leaving it to the base TabControl. The constructor
 * switches on owner drawing, so the base control calls OnDrawItem once for every tab. Each colour
 * and Radius property stores its value and calls Invalidate, so the next paint reads the new
 * value. For each tab, OnDrawItem fills a vertical gradient, adds a strip across the top of the
 * selected tab, draws the tab's image from ImageList, and then draws the caption to the right of
 * it, bold for the selected tab.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Resources;

namespace EvlatorControlLibrary
{
    public class EvlatorTabControl : TabControl
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Inset in pixels from the tab's top-left corner. The image and the text both start this
        /// far in, and the text starts a further 3 pixels down.
        /// </summary>
        private int radius = 3;
        /// <summary>
        /// Gradient ends for unselected tabs, top colour to bottom colour.
        /// </summary>
        private Color topColor = Color.FromArgb(187, 187, 185);
        private Color bottomColor = Color.FromArgb(152, 150, 151);
        /// <summary>
        /// Gradient ends for the selected tab; both default to the same value, so the selected tab
        /// is filled with one solid colour until either is changed.
        /// </summary>
        private Color selectedTopColor = Color.FromArgb(187, 187, 185);
        private Color selectedBottomColor = Color.FromArgb(187, 187, 185);
        private Color fBackgroundTopColor = Color.FromArgb(187, 187, 185);
        private Color fBackgroundBottomColor = Color.FromArgb(187, 187, 185);
        /// <summary>
        /// The selected tab's caption is drawn bold in this colour; the other tabs use
        /// fUnselectedTextColor in a regular weight.
        /// </summary>
        private Color fSelectedTextColor = Color.FromArgb(18, 38, 65);
        private Color fUnselectedTextColor = Color.FromArgb(187, 201, 218);

        #endregion

        #region Constructors

        public EvlatorTabControl() : base() 
        {
            InitializeComponent();

            // OwnerDrawFixed makes the base control raise OnDrawItem for every tab and gives all
            // tabs one size; without it the OnDrawItem override below would not paint the tabs.
            DrawMode = TabDrawMode.OwnerDrawFixed;
            // UpdateStyles applies the changed style to the existing window, so the control
            // accepts a transparent BackColor.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }

        #endregion

        #region Functions

        /// <summary>
        /// Changing the radius moves both the image and the caption inside every tab; after the
        /// value is stored, the control is invalidated so all tabs repaint at the new offsets.
        /// </summary>
        public int Radius
        {
            get { return radius; }
            set 
            { 
                radius = value;
                this.Size = this.Size;
                this.Invalidate(); 
            }
        }

        public Color TopColor
        {
            get { return topColor; }
            set 
            { 
                topColor = value;
                this.Invalidate();
            }
        }

        public Color BottomColor
        {
            get { return bottomColor; }
            set 
            { 
                bottomColor = value;
                this.Invalidate();
            }
        }

        public Color SelectedTopColor
        {
            get { return selectedTopColor; }
            set
            {
                selectedTopColor = value;
                this.Invalidate();
            }
        }

        public Color SelectedBottomColor
        {
            get { return selectedBottomColor; }
            set
            {
                selectedBottomColor = value;
                this.Invalidate();
            }
        }

        public Color BackgroundTopColor
        {
            get { return fBackgroundTopColor; }
            set
            {
                fBackgroundTopColor = value;
                this.Invalidate();
            }
        }

        public Color BackgroundBottomColor
        {
            get { return fBackgroundBottomColor; }
            set
            {
                fBackgroundBottomColor = value;
                this.Invalidate();
            }
        }

        public Color SelectedTextColor
        {
            set
            {
                fSelectedTextColor = value;
                this.Invalidate();
            }
            get
            {
                return fSelectedTextColor;
            }
        }

        public Color UnselectedTextColor
        {
            set
            {
                fUnselectedTextColor = value;
                this.Invalidate();
            }
            get
            {
                return fUnselectedTextColor;
            }
        }

        /// <summary>
        /// Overrides the OnDrawItem default from the control base class. 
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;

            // Only the tab whose state carries the Selected flag gets the selected gradient and
            // the strip across its top; every other tab takes the else branch.
            if ((e.State & DrawItemState.Selected) != 0)
            {
                LinearGradientBrush backSelectedBrush = new LinearGradientBrush(e.Bounds, selectedTopColor, selectedBottomColor, LinearGradientMode.Vertical);
                g.FillRectangle(backSelectedBrush, e.Bounds);
                backSelectedBrush.Dispose();

                // The strip is 5 pixels high and spans the full tab width; both ends of its
                // gradient are the same colour, so it fills as a flat band over the gradient just
                // drawn.
                Rectangle topArea = new Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, 5);
                LinearGradientBrush brushHeader = new LinearGradientBrush(topArea, Color.FromArgb(255, 206, 145), Color.FromArgb(255, 206, 145), LinearGradientMode.Vertical);
                g.FillRectangle(brushHeader, topArea);
                brushHeader.Dispose();
            }
            else
            {
                LinearGradientBrush backBrush = new LinearGradientBrush(e.Bounds, topColor, bottomColor, LinearGradientMode.Vertical);
                g.FillRectangle(backBrush, e.Bounds);
                backBrush.Dispose();
            }

            // An ImageIndex of -1 means the page has no image set; mapping it to 0 makes such tabs
            // show the first image in the list whenever ImageList holds one.
            int imageIndex = TabPages[e.Index].ImageIndex;

            if (imageIndex == -1)
                imageIndex = 0;

            int deltaOffset = 0;

            // The image width is reserved whenever an ImageList is set, even if the index is out
            // of range. Example: bounds (0,0,100,20), radius 3 and 16-pixel images give a text
            // rectangle at (19,6) that is 84 wide and 14 high.
            if (ImageList != null)
            {
                deltaOffset = ImageList.ImageSize.Width;                
                if (imageIndex >= 0 && imageIndex < ImageList.Images.Count)
                {
                    g.DrawImage(ImageList.Images[imageIndex], new Point(e.Bounds.Left + radius, e.Bounds.Top + radius));
                }
            }
      
            // Draw string.
            Rectangle textRectangle = new Rectangle(e.Bounds.Left + radius + deltaOffset, e.Bounds.Top + radius + 3, e.Bounds.Width - deltaOffset, e.Bounds.Height - radius - 3);

            Font font = this.Font;
            // Starts from the control font with bold cleared; for the selected tab this font and
            // brush are disposed and rebuilt as bold with the selected colour.
            Font stringFont = new Font(font, font.Style & ~FontStyle.Bold);

            SolidBrush stringBrush = new SolidBrush(fUnselectedTextColor);

            if ((e.State & DrawItemState.Selected) != 0)
            {
                stringFont.Dispose();
                stringBrush.Dispose();
                stringFont = new Font(font, font.Style | FontStyle.Bold);
                stringBrush = new SolidBrush(fSelectedTextColor);
            }

            StringFormat sf = new StringFormat();
            // Near alignment on both axes puts the caption at the top-left of the text rectangle
            // instead of centring it.
            sf.Alignment = sf.LineAlignment = StringAlignment.Near;

            g.DrawString(TabPages[e.Index].Text, stringFont, stringBrush, textRectangle, sf);
            stringFont.Dispose();
            stringBrush.Dispose();
            sf.Dispose();
        }
        #endregion

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose, when disposing is true,
        /// and not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
