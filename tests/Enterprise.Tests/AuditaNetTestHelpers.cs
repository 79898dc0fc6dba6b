using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AuditaNET;
using LORVAVEX.PROCNASA.BusinessLayer;

namespace Enterprise.Tests
{
    /// <summary>
    /// AuditaNET tests: each starts on a clean database loaded from the program's db/schema.sql,
    /// and opens screens by name as the program's start does.
    /// </summary>
    public abstract class AuditaNetTest : WorkFolderTest
    {
        readonly List<Form> m_forms = new List<Form>();

        protected AuditaNetTest()
        {
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "schema.sql"));
            CLS_DataAccess.ExecuteNonQuery("DROP SCHEMA public CASCADE; CREATE SCHEMA public; " + schema);
        }

        protected Form Start(string name)
        {
            Form form = Program.Pantallas[name]();
            m_forms.Add(form);
            form.Show();
            Ui.Pump(200);
            return form;
        }

        protected static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public override void Dispose()
        {
            foreach (Form form in m_forms) form.Dispose();
            base.Dispose();
        }
    }
}
