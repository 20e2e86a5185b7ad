// Stand-in for the DevExpress controls (appearances of the panels and labels, their border
// styles), written over System.Windows.Forms because DevExpress can't be had here. A control's
// Appearance colours and font are the ones it shows where set; while the control is disabled,
// AppearanceDisabled's colours are shown where its Options say to use them.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    public partial class AppearanceObject
    {
        /// <summary>The second colour and direction of a gradient background (kept; the stand-in draws plain backgrounds).</summary>
        public Color BackColor2 { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        /// <summary>The colour the control shows: this one's while it is disabled (where the options say), else the appearance's where set, else its own.</summary>
        internal static Color Renk(Control kontrol, AppearanceObject gorunum, AppearanceObject pasif, bool arka, Color kendi)
        {
            if (!kontrol.Enabled && pasif != null && (arka ? pasif.Options.UseBackColor : pasif.Options.UseForeColor))
                return arka ? pasif.BackColor : pasif.ForeColor;
            Color renk = gorunum == null ? Color.Empty : arka ? gorunum.BackColor : gorunum.ForeColor;
            return renk.IsEmpty ? kendi : renk;
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder, Simple, Style3D }
}

namespace DevExpress.XtraEditors
{
    public partial class PanelControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        /// <summary>NoBorder, Simple (a line) or Style3D (a sunken 3D edge).</summary>
        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : base.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D ? BorderStyles.Style3D : BorderStyles.Simple; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public override Color BackColor { get => AppearanceObject.Renk(this, Appearance, AppearanceDisabled, true, base.BackColor); set => base.BackColor = value; }
        public override Color ForeColor { get => AppearanceObject.Renk(this, Appearance, AppearanceDisabled, false, base.ForeColor); set => base.ForeColor = value; }
    }

    public partial class LabelControl
    {
        AppearanceObject appearance;
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        /// <summary>Made on first use with the label's font, which it then keeps.</summary>
        public AppearanceObject Appearance => appearance ?? (appearance = new AppearanceObject { Font = base.Font });

        public override Font Font { get => appearance?.Font ?? base.Font; set { base.Font = value; if (appearance != null) appearance.Font = value; } }
        public override Color BackColor { get => AppearanceObject.Renk(this, appearance, AppearanceDisabled, true, base.BackColor); set => base.BackColor = value; }
        public override Color ForeColor { get => AppearanceObject.Renk(this, appearance, AppearanceDisabled, false, base.ForeColor); set => base.ForeColor = value; }
    }
}
