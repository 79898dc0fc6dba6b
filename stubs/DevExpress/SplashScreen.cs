// Stand-in for the DevExpress WinForms suite (not served by any registry):
// DevExpress.XtraSplashScreen and DevExpress.XtraWaitForm. SplashScreenManager shows the given
// wait form modeless over its parent form while the work goes on, and closes it.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraWaitForm
{
    /// <summary>Base of the wait forms; the manager hands them caption and description.</summary>
    public partial class WaitForm : XtraForm
    {
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public partial class SplashScreenManager : Component
    {
        readonly Form m_parent;
        readonly Type m_formType;
        WaitForm m_form;

        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            m_parent = parentForm;
            m_formType = splashFormType;
        }

        public int ClosingDelay { get; set; }

        public bool IsSplashFormVisible
        {
            get { return m_form != null && m_form.Visible; }
        }

        /// <summary>Shows a new wait form of the given type, without blocking the caller.</summary>
        public void ShowWaitForm()
        {
            m_form = (WaitForm)Activator.CreateInstance(m_formType);
            m_form.StartPosition = FormStartPosition.CenterScreen;
            m_form.Show(m_parent != null && m_parent.Visible ? m_parent : null);
            m_form.Refresh();
        }

        public void SetWaitFormCaption(string caption)
        {
            m_form?.SetCaption(caption);
            m_form?.Refresh();
        }

        public void SetWaitFormDescription(string description)
        {
            m_form?.SetDescription(description);
            m_form?.Refresh();
        }

        public void CloseWaitForm()
        {
            m_form?.Close();
            m_form?.Dispose();
            m_form = null;
        }
    }
}
