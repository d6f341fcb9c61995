/*
 * Shows a numeric reading as a small user control whose background is blended between two shared
 * colours in proportion to the value. The shared inductorPara statics set every instance's size,
 * value range and colours. setColor clamps the value and sets the colour, and Paint draws the
 * number and resizes the control. A double-click toggles the control on or off and raises a shared
 * flag.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using static PrileRex.shareOCX;

namespace inductorSensorNameSpace
{
    public class inductorSensor :UserControl
    {
        /// <summary>
        /// When false, setColor ignores its input and the control shows inEffectColor.
        /// </summary>
        public bool inductorEffect = true;
        Color inEffectColor = SystemColors.Control;
        Font f = new System.Drawing.Font("宋体", 8, System.Drawing.FontStyle.Bold);
        private int value;
        private IContainer components = null;
        public inductorSensor()
        {
            InitializeComponent();
        }

        private void inductorSensor_Load(object sender, EventArgs e)
        {
            if (!inductorEffect)
                this.BackColor = this.inEffectColor;
            else
                this.BackColor = Color.Red;
        }

        private void inductorSensor_Paint(object sender, PaintEventArgs e)
        {
            PointF p = new PointF(0, 0);
            e.Graphics.DrawString(value.ToString(), f, Brushes.Blue, p);

            // With size = 17 each paint resizes the control to 34 by 17, overriding the 50 by 45
            // set in InitializeComponent.
            this.Width = inductorPara.size*2;
            this.Height = inductorPara.size;
            if (!inductorEffect)
                this.BackColor = this.inEffectColor;
        }

        int con(int color1, int color2, int c)
        {
            // Interpolates linearly from color1 at c = 0 to color2 at c = maxValue, assuming
            // maxValue is positive. For R with Gray 128, Red 255 and c = 16383, it gives
            // (255*16383 + 128*16384) / 32767 = 191.
            return (color2 * c + color1 * (inductorPara.maxValue - c)) / inductorPara.maxValue;
        }
        public void setColor(int color)//input 0~maxValue
        {
            if (inductorEffect)
            {
                // Clamps the input to 0..maxValue, so 40000 becomes 32767 and -5 becomes 0, before
                // it is stored and blended.
                if (color > inductorPara.maxValue)
                    color = inductorPara.maxValue;
                else if (color < 0)
                    color = 0;
                this.value = color;

                this.BackColor = Color.FromArgb(con(inductorPara.colorBack.R, inductorPara.colorFore.R, color), con(inductorPara.colorBack.G, inductorPara.colorFore.G, color), con(inductorPara.colorBack.B, inductorPara.colorFore.B, color));
            }
            else
                this.BackColor = this.inEffectColor;
        }

        private void inductorSensor_DoubleClick(object sender, EventArgs e)
        {
            inductorEffect = !inductorEffect;
            // Sets the shared flag on every toggle; this control never clears it.
            inductorPara.inductorsDClick = true;
            if (!inductorEffect)
                this.BackColor = this.inEffectColor;
            else
                this.BackColor = Color.Red;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Disposes the font created for this instance, since each control owns its own.
            if (disposing) f.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Red;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Name = "inductorSensor";
            this.Size = new System.Drawing.Size(50, 45);
            this.Load += new System.EventHandler(this.inductorSensor_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.inductorSensor_Paint);
            this.DoubleClick += new System.EventHandler(this.inductorSensor_DoubleClick);
            this.ResumeLayout(false);
        }
    }
    public class inductorPara
    {
        public static int size = 17;
        public static int maxValue = 32767;
        public static Color colorBack = Color.Gray;
        public static Color colorFore = Color.Red;
        public static bool inductorsDClick = false;
    }
}
