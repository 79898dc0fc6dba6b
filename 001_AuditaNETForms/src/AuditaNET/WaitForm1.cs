/*
 * A fixed-size wait dialog with no control box and two labels: a bold caption and a plain
 * description under it. Each override hands the text to the WaitForm base first and then copies it
 * onto its own label, so what the dialog shows follows whatever the caller sets.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace AuditaNET
{
    /// <summary>
    /// Wait form shown by the screens' SplashScreenManager while they work: a caption and a
    /// description under it.
    /// </summary>
    public class WaitForm1 : WaitForm
    {
        /// <summary>
        /// These default texts stay visible until the caller sets a caption or description.
        /// </summary>
        readonly Label CaptionLabel = new Label { Text = "Por favor espere...", Location = new Point(12, 12), Size = new Size(236, 20), Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        readonly Label DescriptionLabel = new Label { Text = "Cargando...", Location = new Point(12, 36), Size = new Size(236, 20) };

        public WaitForm1()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 66);
            Controls.Add(CaptionLabel);
            Controls.Add(DescriptionLabel);
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            CaptionLabel.Text = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            DescriptionLabel.Text = description;
        }
    }
}
