using DevExpress.XtraBars;
using System;
using LORVAVEX.MINETRA.WinForms;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using System.Net.Mail;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Paper.Catalogos;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System.Linq;

namespace AuditaNET.Forms.Paper
{
	public partial class xANP100017 : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
	{
#region xANP100017

		#region Private Methods
		private string SelecciondePlantilla(System.Data.DataRow nRow)
		{
			var dPlantilla = string.Empty;
			if ((bool)nRow["Plantilla1"])
			{
				dPlantilla = "Plantilla 1";
			}

			if ((bool)nRow["Plantilla2"])
			{
				dPlantilla = "Plantilla 2";
			}

			if ((bool)nRow["Plantilla3"])
			{
				dPlantilla = "Plantilla 3";
			}

			if ((bool)nRow["Plantilla4"])
			{
				dPlantilla = "Plantilla 4";
			}

			if ((bool)nRow["Plantilla5"])
			{
				dPlantilla = "Plantilla 5";
			}

			if ((bool)nRow["Plantilla6"])
			{
				dPlantilla = "Plantilla 6";
			}

			return dPlantilla;
		}

		private string ListaCorresosCC(string Correo, int NivelEscalacionContacto, string CompanyCode, string PC)
		{
			var cBAL_PD = new LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.Paper.Catalogos.CLS_PDirectorio_BAL();
			var emailCC = string.Empty;
			var ListaCorreos = new DataTable();
			ListaCorreos = cBAL_PD.CargarListaContactosbyNiveles(NivelEscalacionContacto, CompanyCode, PC);
			var foundrows = ListaCorreos.Select("NivelDeEscalacion =" + NivelEscalacionContacto);
			if (foundrows.Length > 0)
			{
				foreach (DataRow drCorreos in ListaCorreos.Rows)
				{
					if (emailCC == "")
					{
						emailCC = drCorreos[3].ToString();
					}
					else
					{
						emailCC = emailCC + ";" + drCorreos[3].ToString();
					}
				}

				if (Correo != "")
					emailCC = emailCC + ";" + Correo;
            }
            return emailCC;
		}
		#endregion

		private void ReporteComparativogridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
		{
			string DifFactura = "0", MontoComplemento = "0", MontoPagoComplemento = "0", MontoComplementoFactura = "0", MontoPagoComplementoFactura = "0", UUID = "";
			decimal ValorDif = 0;

			try
			{
			if (((GridView)sender).IsDataRow(e.RowHandle))
			{
					DifFactura = ReporteComparativogridView.GetRowCellValue(e.RowHandle, ReporteComparativogridView.Columns["Dif_Factura"]).ToString();
					MontoComplemento = ReporteComparativogridView.GetRowCellValue(e.RowHandle, ReporteComparativogridView.Columns["MontoPagoFactura"]).ToString();
					MontoPagoComplemento = ReporteComparativogridView.GetRowCellValue(e.RowHandle, ReporteComparativogridView.Columns["SATMonto"]).ToString();
					MontoComplementoFactura = ReporteComparativogridView.GetRowCellValue(e.RowHandle, ReporteComparativogridView.Columns["Monto"]).ToString();
					MontoPagoComplementoFactura = ReporteComparativogridView.GetRowCellValue(e.RowHandle, ReporteComparativogridView.Columns["SATMontoFactura"]).ToString();
					UUID = ReporteComparativogridView.GetRowCellValue(e.RowHandle, ReporteComparativogridView.Columns["SATUUIDCompl"]).ToString();
			}
			ValorDif = System.Convert.ToDecimal(DifFactura);
			if ((ValorDif < 0 | ValorDif > 0) && !string.IsNullOrEmpty(UUID))
			{
				e.Appearance.BackColor = Color.FromArgb(255, 255, 183);
			}

			if (System.Convert.ToDecimal(MontoPagoComplemento) > System.Convert.ToDecimal(MontoComplemento))
			{
				e.Appearance.BackColor = Color.FromArgb(255, 255, 183);
			}

			if (System.Convert.ToDecimal(MontoPagoComplementoFactura) > System.Convert.ToDecimal(MontoComplementoFactura))
			{
				e.Appearance.BackColor = Color.FromArgb(255, 255, 183);
			}
			}
			catch { }
		}

		private void ActualizarEnvio(string DoctoPago39Envio)
		{
			ReporteComparativogridView.PostEditor();
			var cCantidadEnvios = ReporteComparativogridView.Columns["CantidadeMail"];

			var nTotalEnvios = 0;
			for (var i = 0; i < ReporteComparativogridView.DataRowCount; i += 1)
			{
				var RowHandle = i;
				if (ReporteComparativogridView.IsDataRow(RowHandle))
				{
					if (ReporteComparativogridView.GetRowCellValue(RowHandle, "DoctodePago39").ToString() == DoctoPago39Envio)
					{
						nTotalEnvios =  System.Convert.ToInt32(ReporteComparativogridView.GetRowCellValue(RowHandle, "CantidadeMail").ToString()) + 1;
						ReporteComparativogridView.SetRowCellValue(RowHandle, cCantidadEnvios, nTotalEnvios);
					}
				}
			}
		}

		#endregion


		private void barButtonItemResumen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				if (bEnableEvents)
				{
					bEnableEvents = false;
					Cursor = Cursors.WaitCursor;

					if (!splashScreenManager1.IsSplashFormVisible)
					{
						Cursor = Cursors.WaitCursor;
						splashScreenManager1.ShowWaitForm();
						splashScreenManager1.SetWaitFormCaption("Por favor espere...");
						Application.DoEvents();
					}


					var xForm = new xANP100027();

					dt_Aux = dt_grid.Clone();

					var dvgrid = new DataView(dt_grid);
					var grid_dt = dvgrid.ToTable(true,"DoctodePago39","Mes","Definicion","MontoMN");
							
					xForm.SP = splashScreenManager1;
					xForm.DtAux1 = dt_grid;
					xForm.DtPrin = grid_dt;

					xForm.ShowDialog();
					xForm.Dispose();

					if (splashScreenManager1.IsSplashFormVisible)
					{
						splashScreenManager1.CloseWaitForm();
						Cursor = Cursors.Default;
					}

					bEnableEvents = true;
					Cursor = Cursors.Default;
				}
			}
			catch (Exception Ex)
			{

				if (splashScreenManager1.IsSplashFormVisible)
				{
					splashScreenManager1.CloseWaitForm();
					Cursor = Cursors.Default;
				}
				bEnableEvents = true;
				Cursor = Cursors.Default;

				MessageBox.Show(Ex.ToString(), "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
