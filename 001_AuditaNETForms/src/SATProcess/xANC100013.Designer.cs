using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;

using System.IO;

using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Security.Cryptography;

using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects;
using LORVAVEX.MINETRA.WinForms;

using mshtml;

namespace AuditaNET.Forms.SATProcess
{
    public class xANC100013 : Form
    {
        private WebBrowser SATwebBrowser;
        private System.ComponentModel.IContainer components = null;

        public WebBrowser WebBrowserSAT { get; set; }
        public string ErrorMessage { get; set; }
        public int AttemptLogin { get; set; }        
        public bool PastingPath { get; set; }

        private string PortalSAT = "https://portalcfdi.facturaelectronica.sat.gob.mx";
        private string PortalSATcontrasena = "https://cfdiau.sat.gob.mx/nidp/wsfed/ep?id=SATUPCFDiCon";
        private string PortalSATeFirma = "https://cfdiau.sat.gob.mx/nidp/app/login?id=SATx509Custom";
        private string PortalSATsesion = "https://portalcfdi.facturaelectronica.sat.gob.mx/";              
        private string CertificatePath = string.Empty;
        private string KeyPath = string.Empty;
        private string Password = string.Empty;
        private string RFC = string.Empty;
        private int StepNumber = 0;
        private int PreviousStep = -1;        
        private Timer sleep = new Timer();
        private Timer WaitTimer = new Timer();
        private bool Login = false;
        private bool SesionPage = false;

        public xANC100013()
        {
            InitializeComponent();
        }

        DevExpress.XtraSplashScreen.SplashScreenManager splash;

        private void frmSATBrowser_Load(object sender, EventArgs e)
        {
                splash = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitForm1), false, false);
                if (!splash.IsSplashFormVisible)
                    splash.ShowWaitForm();
                splash.SetWaitFormCaption("Iniciando sesión...");
                StepNumber = 99;
                sleep.Tick += new EventHandler(sleep_Tick);
                sleep.Interval = 100;
                sleep.Start();
        }                

        private void SATwebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                if (SATwebBrowser.Document != null)
                {
                    if (e.Url.ToString().Contains(PortalSATcontrasena))
                    {
                        StepNumber = 1;
                        sleep.Interval = 1000;
                        sleep.Start();
                    }
                    else if (e.Url.ToString().Contains(PortalSATeFirma))
                    {
                        PreviousStep = StepNumber;
                        StepNumber = 2;
                        sleep.Interval = 1000;
                        sleep.Start();
                    }
                    else if (e.Url.ToString().Equals(PortalSATsesion))
                    {
                        StepNumber = 3;
                        sleep.Interval = 1000;
                        sleep.Start();
                    }
                    else
                    {
                        if (!Login || SesionPage)
                        {
                            StepNumber = -1;
                            sleep.Interval = 1000;
                            sleep.Start();
                            throw new Exception("No se ha podido iniciar sesión [!Login || SesionPage]");
                        }

                        if (Login)
                            SesionPage = true;
                    }

                    if (PreviousStep == StepNumber)
                    {
                        StepNumber = -1;
                        throw new Exception("No se ha podido iniciar sesión [PreviousStep == StepNumber]");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("SATwebBrowser_DocumentCompleted: {0}", ex.Message);
                splash.SetWaitFormDescription("No se pudo iniciar sesión");
                Close();
            }
        }

        private void sleep_Tick(object sender, EventArgs e)
        {                        
            try
            {                
                sleep.Stop();
                switch (this.StepNumber)
                {
                    case 1:
                        splash.SetWaitFormDescription("Buscando sesión por e.Firma");
                        SATwebBrowser.Document.GetElementById("buttonFiel").InvokeMember("Click");
                        break;
                    case 2:
                        splash.SetWaitFormDescription("Autentificando");
                        Login = this.eFirmaLogin(SATwebBrowser, this.CertificatePath, this.KeyPath, this.Password, this.RFC);
                        if (!Login)
                            Close();
                        break;
                    case 3:
                        splash.SetWaitFormDescription("Sesión iniciada correctamente");
                        this.WebBrowserSAT = SATwebBrowser;
                        Close();
                        break;
                    case 99:
                        splash.SetWaitFormDescription("Obteniendo datos de la FIEL");
                        LoadData();
                        break;
                    default:
                        splash.SetWaitFormDescription("No se pudo iniciar sesión");
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("sleep_Tick: {0}", ex.Message);
                splash.SetWaitFormDescription("No se pudo iniciar sesión");
                Close();
            }
        }

        private void WaitTimer_Tick(object sender, EventArgs e)
        {
            if (PastingPath)
            {
                this.Focus();
                SendKeys.Send("{ESC}");
                this.Focus();
                SendKeys.Send("{ESC}");
            }
            this.ErrorMessage = "WaitTimer_Tick: Error al iniciar sesión";
            this.Close();
        }

        private void xANC100012_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.DeleteCerKey();
            if (splash.IsSplashFormVisible)
                splash.CloseWaitForm();
        }

        #region Metodos Privados

        private void LoadData()
        {
            try
            {
                #region Obtener FIEL

                CLS_FielTemporalInfo FielInfo = null;
                try
                {
                    FielInfo = new CLS_FielTemporal_BAL().GetFIELInfo();
                }
                catch { throw new Exception("No fue posible obtener la FIEL"); }
                #endregion
                if (FielInfo != null)
                {
                    this.Password = FielInfo.ClavePrivada;
                    this.RFC = FielInfo.RFC;
                    if (DownloadCerKey(FielInfo) == false)
                    {
                        throw new Exception("No fue posible obtener los archivos necesarios para el inicio de sesión (.cer, .key)");
                    }
                }
                else
                {
                    throw new Exception("No fue posible obtener la FIEL");
                }

                SATwebBrowser.ScriptErrorsSuppressed = true;
                SATwebBrowser.Navigate(this.PortalSAT);


            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("LoadData: {0}", ex.Message));
            }
        }

        internal static byte[] ReadFile(string fileName)
        {
            FileStream f = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            int size = (int)f.Length;
            byte[] data = new byte[size];
            size = f.Read(data, 0, size);
            f.Close();
            return data;
        }

        private bool eFirmaLogin(WebBrowser pSATWebBrowser, string pCertificatePath, string pKeyPath, string pPassword, string pRFC)
        {
            try
            {
                if (!System.IO.File.Exists(pCertificatePath))
                    throw new Exception(string.Format("No existe el cerificado en la ruta: {0}", pCertificatePath));
                if (!System.IO.File.Exists(pKeyPath))
                    throw new Exception(string.Format("No existe la clave privada en la ruta: {0}", pKeyPath));
                if (string.IsNullOrEmpty(pPassword.Trim()))
                    throw new Exception("No se ha especificado la contraseña de clave privada");
                if (string.IsNullOrEmpty(pRFC.Trim()))
                    throw new Exception("No se ha especificado el RFC");
                if (System.IO.Path.GetExtension(pCertificatePath).ToString().ToUpper() != ".CER")
                    throw new Exception("El certificado no es válido, se requiere un archivo *.cer");
                if (System.IO.Path.GetExtension(pKeyPath).ToString().ToUpper() != ".KEY")
                    throw new Exception("El certificado no es válido, se requiere un archivo *.key");

                var cert = new X509Certificate2();
                byte[] CERData = ReadFile(pCertificatePath);
                cert.Import(CERData);
                string serialNumber = cert.SerialNumber;
                string ass = System.Text.Encoding.ASCII.GetString(cert.GetSerialNumber());
                string serial2 = string.Empty;
                foreach (var item in ass.ToString())
                {
                    serial2 = string.Format("{0}{1}", item, serial2);
                }

                string @string = pSATWebBrowser.Document.GetElementById("tokenuuid").GetAttribute("value");
                string co = string.Format("{0}|{1}|{2}", @string, this.RFC, serial2);
                AuditaNET.Classes.CLS_Opensslkey openssl = new AuditaNET.Classes.CLS_Opensslkey();
                string laFirma = openssl.SignString(pKeyPath, pPassword, co);
                string code = string.Empty;
                code += "function FirmaGenerica() {";
                code += string.Format("    var co = \"{0}\";", co);
                code += string.Format("    var laFirma = Base64.encode(\"{0}\");", laFirma);
                code += string.Format("    var token = Base64.encode(Base64.encode(co) + \"#\" + laFirma);");
                code += string.Format("    document.getElementById(\"token\").value = token;");
                code += string.Format("    document.getElementById(\"certform\").submit();");
                code += "}";
                HtmlElement head = pSATWebBrowser.Document.GetElementsByTagName("head")[0];
                HtmlElement scriptLoaded = pSATWebBrowser.Document.CreateElement("script");
                IHTMLScriptElement scriptLoadedE = (IHTMLScriptElement)scriptLoaded.DomElement;
                scriptLoadedE.type = "text/javascript";
                scriptLoadedE.text = code;
                head.AppendChild(scriptLoaded);

                DateTime ExpirationDate = Convert.ToDateTime(cert.GetExpirationDateString());
                string t = ExpirationDate.ToString("U");
                DateTime dt = Convert.ToDateTime(t);
                string ExpirationDateMethod = string.Format("{0}Z", dt.ToString("yyMMddHHmmss"));

                pSATWebBrowser.Document.GetElementById("fert").SetAttribute("value", ExpirationDateMethod);
                pSATWebBrowser.Document.InvokeScript("FirmaGenerica");

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Login_eFirmaSAT: {0}", ex.Message));
            }
        }

        private bool DownloadCerKey(CLS_FielTemporalInfo Fiel)
        {
            try
            {
                string tempFolderBase = Path.Combine(Environment.CurrentDirectory, "Temp");
                if (!Directory.Exists(tempFolderBase))
                    Directory.CreateDirectory(tempFolderBase);

                LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.CLS_Book Book_BAL = new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.CLS_Book();
                LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_BookInfo BookInfo = new LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_BookInfo();
                BookInfo = Book_BAL.GetBook("Aud_FielTemporal");
                LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.CLS_FileFieldAttachmentBAL File_BAL = new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.CLS_FileFieldAttachmentBAL();

                string certificateName = File_BAL.GetFileName(BookInfo.Id, "E", Fiel.Id, "RutaCertificado");
                byte[] certificateXMLData = File_BAL.GetFileData(BookInfo.Id, "E", Fiel.Id, "RutaCertificado");
                CertificatePath = Path.Combine(tempFolderBase, certificateName);
                LORVAVEX.PROCNASA.BusinessLayer.CLS_FileAccess.WriteFile(CertificatePath, certificateXMLData);

                string keyName = File_BAL.GetFileName(BookInfo.Id, "E", Fiel.Id, "RutaKey");
                byte[] keyXMLData = File_BAL.GetFileData(BookInfo.Id, "E", Fiel.Id, "RutaKey");
                KeyPath = Path.Combine(tempFolderBase, keyName);
                LORVAVEX.PROCNASA.BusinessLayer.CLS_FileAccess.WriteFile(KeyPath, keyXMLData);

                return true;
            }
            catch
            {
                return false;
            }
        }

        private void DeleteCerKey()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.CertificatePath))
                {
                    if (System.IO.File.Exists(this.CertificatePath))
                        System.IO.File.Delete(this.CertificatePath);
                }
                if (!string.IsNullOrEmpty(this.KeyPath))
                {
                    if (System.IO.File.Exists(this.KeyPath))
                        System.IO.File.Delete(this.KeyPath);
                }
            }
            catch (Exception ex)
            {
                this.ErrorMessage = string.Format("DeleteCerKey: {0}", ex.Message);
            }
        }
        #endregion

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
            this.SATwebBrowser = new WebBrowser();
            this.SuspendLayout();
            // 
            // SATwebBrowser
            // 
            this.SATwebBrowser.Dock = DockStyle.Fill;
            this.SATwebBrowser.Location = new Point(0, 0);
            this.SATwebBrowser.MinimumSize = new Size(20, 20);
            this.SATwebBrowser.Name = "SATwebBrowser";
            this.SATwebBrowser.Size = new Size(757, 504);
            this.SATwebBrowser.TabIndex = 0;
            this.SATwebBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.SATwebBrowser_DocumentCompleted);
            // 
            // xANC100013
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(757, 504);
            this.Controls.Add(this.SATwebBrowser);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "xANC100013";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Portal SAT";
            this.FormClosing += new FormClosingEventHandler(this.xANC100012_FormClosing);
            this.Load += new EventHandler(this.frmSATBrowser_Load);
            this.ResumeLayout(false);
        }
    }
}
