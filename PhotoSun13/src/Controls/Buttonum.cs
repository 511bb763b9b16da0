using System.Drawing;

namespace PhotoSun_13
{
    public enum Model { Blue, Black }

    /// <summary>
    /// JalreFen.BlackButton in two looks: Black is the button as it is, Blue tints its colours blue
    /// (not while disabled, and never the text).
    /// </summary>
    public class Buttonum : JalreFen.BlackButton
    {
        private Model models = Model.Black;

        public Model Models
        {
            get { return models; }
            set { models = value; Invalidate(); }
        }

        protected override void PaintControl(Graphics g, Color mainColor1, Color mainColor2, Color mainColor3, Color mainColor4, Color lineColor1, Color lineColor2, Color lineColor3, Color textColor)
        {
            if (models == Model.Blue && Enabled)
                base.PaintControl(g, Blue(mainColor1), Blue(mainColor2), Blue(mainColor3), Blue(mainColor4), Blue(lineColor1), Blue(lineColor2), Blue(lineColor3), textColor);
            else
                base.PaintControl(g, mainColor1, mainColor2, mainColor3, mainColor4, lineColor1, lineColor2, lineColor3, textColor);
        }

        private static Color Blue(Color c)
        {
            return Color.FromArgb(c.A, c.R / 3, c.G * 2 / 3, System.Math.Min(255, c.B + 60));
        }
    }
}
