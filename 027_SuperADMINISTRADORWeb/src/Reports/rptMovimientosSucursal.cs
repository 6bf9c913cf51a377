/*
 * Declares the fields of a DataDynamics ActiveReports report class, and overrides its disposal.
 * The fields are the engine's section objects (a report header and footer, a detail section and
 * four group header/footer pairs) and the text boxes and lines placed in those sections. Four
 * fields carry run-time state rather than layout: a parameters object, a company name string and
 * two lists. Dispose adds no cleanup of its own and passes straight through to ActiveReport.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
namespace SuperADMINISTRADOR.Web.Reports {
	/// <summary>
	/// Summary description for rptMovimientosSucursal.
	/// </summary>
	public partial class rptMovimientosSucursal : DataDynamics.ActiveReports.ActiveReport {
		/// <summary>
		/// Group sections are declared as matched header and footer pairs: ghTitulos/gfTitulos,
		/// ghSucursal/gfSucursal, ghFecha/gfFecha and ghTipo/gfTipo, with ghTipo and gfTipo further
		/// down the list.
		/// </summary>
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.GroupHeader ghTitulos;
		private DataDynamics.ActiveReports.GroupFooter gfTitulos;
		private DataDynamics.ActiveReports.GroupHeader ghSucursal;
		private DataDynamics.ActiveReports.GroupFooter gfSucursal;
		private DataDynamics.ActiveReports.GroupHeader ghFecha;
		private DataDynamics.ActiveReports.GroupFooter gfFecha;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox txtSucursalNombreValue;
		private DataDynamics.ActiveReports.TextBox txtFecha;
		/// <summary>
		/// These five amount boxes each have a counterpart with a Suc prefix at 48–52, such as
		/// txtFacturacion and txtSucFacturacion.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtFacturacion;
		private DataDynamics.ActiveReports.TextBox txtTraspasos;
		private DataDynamics.ActiveReports.TextBox txtAbono;
		private DataDynamics.ActiveReports.TextBox txtDevolucion;
		private DataDynamics.ActiveReports.TextBox txtAbonoDiverso;
		private DataDynamics.ActiveReports.TextBox txtSucursalId;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.GroupHeader ghTipo;
		private DataDynamics.ActiveReports.TextBox txtTipo;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.GroupFooter gfTipo;
		private DataDynamics.ActiveReports.TextBox txtTipoValue;
		/// <summary>
		/// txtTotalSucursal sits beside the five Suc-prefixed boxes, and txtTotalTipo at 68 is its
		/// counterpart by type.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtTotalSucursal;
		private DataDynamics.ActiveReports.TextBox txtSucFacturacion;
		private DataDynamics.ActiveReports.TextBox txtSucTraspasos;
		private DataDynamics.ActiveReports.TextBox txtSucAbono;
		private DataDynamics.ActiveReports.TextBox txtSucDevolucion;
		private DataDynamics.ActiveReports.TextBox txtSucAbonoDiverso;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox24;
		/// <summary>
		/// The Titulo boxes cover five headings: serie/folio, fecha, client key, client name and
		/// total.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtTituloSerieFolio;
		private DataDynamics.ActiveReports.TextBox txtTituloFecha;
		private DataDynamics.ActiveReports.TextBox txtTituloClienteClave;
		private DataDynamics.ActiveReports.TextBox txtTituloClienteNombre;
		private DataDynamics.ActiveReports.TextBox txtTituloTotal;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox txtTotalTipo;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.Line line3;
		private DataDynamics.ActiveReports.TextBox textBox28;
		/// <summary>
		/// From here on the fields are not ActiveReports types; they hold data for a report run
		/// rather than controls.
		/// </summary>
		private rptMovimientosSucursalUI _rptParametros;
		private string _nombreEmpresa;
		/// <summary>
		/// Both lists are typed IList&lt;object&gt;, so any code reading their items must cast them
		/// to the type that was stored.
		/// </summary>
		private IList<object> _listAM;
		private IList<object> _listAA;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing){
			}
			// This call runs whether disposing is true or false, so the base ActiveReport always
			// releases its own resources.
			base.Dispose(disposing);
		}
	}
}
