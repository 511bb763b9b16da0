using System.Drawing;
using System.Windows.Forms;

namespace PhotoSun_13
{
    /// <summary>
    /// The menus' look: pale blue bars and drop-downs, amber highlight on the item under the mouse.
    /// </summary>
    public class Office2007Renderer : ToolStripProfessionalRenderer
    {
        public Office2007Renderer() : base(new Office2007ColorTable())
        {
            RoundedEdges = true;
        }

        private class Office2007ColorTable : ProfessionalColorTable
        {
            static readonly Color barTop = Color.FromArgb(227, 239, 255), barBottom = Color.FromArgb(175, 210, 255);
            static readonly Color border = Color.FromArgb(101, 147, 207), dropDown = Color.FromArgb(250, 250, 250);
            static readonly Color hotTop = Color.FromArgb(255, 244, 204), hotBottom = Color.FromArgb(255, 214, 99);
            static readonly Color hotBorder = Color.FromArgb(255, 189, 105), pressed = Color.FromArgb(251, 140, 60);
            static readonly Color margin = Color.FromArgb(233, 238, 238);

            public override Color MenuStripGradientBegin { get { return barTop; } }
            public override Color MenuStripGradientEnd { get { return barBottom; } }
            public override Color ToolStripGradientBegin { get { return barTop; } }
            public override Color ToolStripGradientMiddle { get { return barTop; } }
            public override Color ToolStripGradientEnd { get { return barBottom; } }
            public override Color ToolStripBorder { get { return border; } }
            public override Color ToolStripDropDownBackground { get { return dropDown; } }
            public override Color MenuBorder { get { return border; } }
            public override Color MenuItemBorder { get { return hotBorder; } }
            public override Color MenuItemSelected { get { return hotTop; } }
            public override Color MenuItemSelectedGradientBegin { get { return hotTop; } }
            public override Color MenuItemSelectedGradientEnd { get { return hotBottom; } }
            public override Color MenuItemPressedGradientBegin { get { return hotBottom; } }
            public override Color MenuItemPressedGradientMiddle { get { return hotBottom; } }
            public override Color MenuItemPressedGradientEnd { get { return pressed; } }
            public override Color ImageMarginGradientBegin { get { return margin; } }
            public override Color ImageMarginGradientMiddle { get { return margin; } }
            public override Color ImageMarginGradientEnd { get { return margin; } }
            public override Color SeparatorDark { get { return Color.FromArgb(197, 197, 197); } }
            public override Color SeparatorLight { get { return Color.White; } }
        }
    }
}
