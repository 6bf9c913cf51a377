using System;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptDiarioVentasGrupoCliente.
	/// </summary>
	public partial class rptDiarioVentasGrupoCliente : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Each of these control fields must keep the same name as the control it refers to in the
		/// report layout. Renaming a field without renaming the control leaves it unbound.
		/// </summary>
		private DataDynamics.ActiveReports.Detail detail;
		/// <summary>
		/// ActiveReports section fields come in header/footer pairs, such as ghTitulos with
		/// gfTitulos and ghGrupo with gfGrupo. A group header needs a matching footer, so adding or
		/// removing one side means changing its partner as well.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader ghTitulos;
		private DataDynamics.ActiveReports.GroupFooter gfTitulos;
		private DataDynamics.ActiveReports.GroupHeader ghGrupo;
		private DataDynamics.ActiveReports.GroupFooter gfGrupo;
		private DataDynamics.ActiveReports.TextBox lblSubtotal;
		private DataDynamics.ActiveReports.TextBox textBox276;
		private DataDynamics.ActiveReports.TextBox lblClienteNombre;
		private DataDynamics.ActiveReports.TextBox lblClienteClave;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox lblDocumento;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.GroupHeader ghGrupoTipo;
		private DataDynamics.ActiveReports.GroupFooter gfGrupoTipo;
		private DataDynamics.ActiveReports.GroupHeader ghTipoComprobante;
		private DataDynamics.ActiveReports.GroupFooter gfTipoComprobante;
		private DataDynamics.ActiveReports.GroupHeader ghComprobante;
		private DataDynamics.ActiveReports.GroupFooter gfComprobante;
		private DataDynamics.ActiveReports.TextBox txtSubtotal;
		private DataDynamics.ActiveReports.TextBox txtDescuento;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox txtSerieFolio;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
		private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
		private DataDynamics.ActiveReports.GroupHeader ghSucursal;
		private DataDynamics.ActiveReports.GroupFooter gfSucursal;
		private DataDynamics.ActiveReports.TextBox txtSerie;
		private DataDynamics.ActiveReports.TextBox txtFolio;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox txtEmpresaNombre;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoNombre;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox txtComprobanteCount;
		private DataDynamics.ActiveReports.TextBox txtComprobanteDescuento;
		private DataDynamics.ActiveReports.TextBox txtComprobanteSubtotal;
		private DataDynamics.ActiveReports.TextBox txtEmpresaId;
		private DataDynamics.ActiveReports.TextBox txtSucursalId;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoId;
		private DataDynamics.ActiveReports.TextBox txtTipoComprobanteId;
		private DataDynamics.ActiveReports.TextBox txtGrupoId;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox txtComprobanteIVA;
		private DataDynamics.ActiveReports.TextBox txtComprobanteTotal;
		private DataDynamics.ActiveReports.TextBox txtIVA;
		private DataDynamics.ActiveReports.TextBox txtTotal;
		private DataDynamics.ActiveReports.TextBox txtVentaId;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoTotalEtiqueta;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoRegistrosEtiqueta;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoCount;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoDescuento;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoSubtotal;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoIVA;
		private DataDynamics.ActiveReports.TextBox txtGrupoTipoTotal;
		private DataDynamics.ActiveReports.TextBox txtGrupoRegistros;
		private DataDynamics.ActiveReports.TextBox txtGrupo30;
		private DataDynamics.ActiveReports.TextBox txtGrupoCount;
		private DataDynamics.ActiveReports.TextBox txtGrupoDescuento;
		private DataDynamics.ActiveReports.TextBox txtGrupoSubtotal;
		private DataDynamics.ActiveReports.TextBox txtGrupoIVA;
		private DataDynamics.ActiveReports.TextBox txtGrupoTotal;
		private DataDynamics.ActiveReports.TextBox textBox35;
		private DataDynamics.ActiveReports.TextBox textBox34;
		private DataDynamics.ActiveReports.TextBox txtEmpresaCount;
		private DataDynamics.ActiveReports.TextBox txtEmpresaDescuento;
		private DataDynamics.ActiveReports.TextBox txtEmpresaSubtotal;
		private DataDynamics.ActiveReports.TextBox txtEmpresaIVA;
		private DataDynamics.ActiveReports.TextBox txtEmpresaTotal;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox txtSucursalCount;
		private DataDynamics.ActiveReports.TextBox txtSucursalDescuento;
		private DataDynamics.ActiveReports.TextBox txtSucursalSubtotal;
		private DataDynamics.ActiveReports.TextBox txtSucursalIVA;
		private DataDynamics.ActiveReports.TextBox txtSucursalTotal;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox txtTotalCount;
		private DataDynamics.ActiveReports.TextBox txtTotalDescuento;
		private DataDynamics.ActiveReports.TextBox txtTotalSubtotal;
		private DataDynamics.ActiveReports.TextBox txtTotalIVA;
		private DataDynamics.ActiveReports.TextBox txtTotalTotal;
		private DataDynamics.ActiveReports.TextBox txtghGrupoIVA;
		private DataDynamics.ActiveReports.TextBox txtghGrupoSubtotal;
		private DataDynamics.ActiveReports.TextBox txtghGrupoTotal;
		private DataDynamics.ActiveReports.GroupHeader ghFecha;
		private DataDynamics.ActiveReports.GroupFooter gfFecha;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox40;
		private DataDynamics.ActiveReports.TextBox textBox42;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox14;
		/// <summary>
		/// _rptParametros holds no value until it is assigned, so reading it before then yields
		/// null.
		/// </summary>
		private SuperADMINISTRADOR.Core.rptDiariodeVentasUI _rptParametros;
		/// <summary>
		/// There is no initializer here, so _empresaNombre stays null until something assigns it.
		/// Code that prints or concatenates it must handle null.
		/// </summary>
		String _empresaNombre;
		/// <summary>
		/// These flags default to false until they are set.
		/// </summary>
		Boolean _mostrarEmpresaSucursal;
		Boolean _esDetalle;
		/// <summary>
		/// Running amounts are declared as decimal so that repeated addition of currency values
		/// stays exact. For example, adding 0.10 three times gives exactly 0.30, where double would
		/// give 0.30000000000000004. Field initializers run once per instance, so nothing in this
		/// declaration clears these values if the same report object is run again.
		/// </summary>
		decimal _totalEmpresaSubtotal=0;
		decimal _totalSucursalSubtotal=0;
		decimal _totalTipoComprobanteSubtotal=0;
		decimal _totalGrupoTipoSubtotal=0;
		decimal _totalGrupoSubtotal=0;
		decimal _totalComprobanteSubtotal=0;
		decimal _totalEmpresaIVA=0;
		decimal _totalSucursalIVA=0;
		decimal _totalTipoComprobanteIVA=0;
		decimal _totalGrupoTipoIVA=0;
		decimal _totalGrupoIVA=0;
		decimal _totalComprobanteIVA=0;
		decimal _totalEmpresaTotal=0;
		decimal _totalSucursalTotal=0;
		decimal _totalTipoComprobanteTotal=0;
		decimal _totalGrupoTipoTotal=0;
		decimal _totalGrupoTotal=0;
		decimal _totalComprobanteTotal=0;
		decimal _totalEmpresaDescuento=0;
		decimal _totalSucursalDescuento=0;
		decimal _totalTipoComprobanteDescuento=0;
		decimal _totalGrupoTipoDescuento=0;
		decimal _totalGrupoDescuento=0;
		decimal _totalComprobanteDescuento=0;
		/// <summary>
		/// Unlike the discount accumulators above it, this field's name carries no grouping level.
		/// </summary>
		decimal _totalDescuento=0;
		/// <summary>
		/// Document counts are plain int. In the default unchecked context, incrementing past
		/// 2,147,483,647 wraps to a negative number instead of throwing.
		/// </summary>
		int _countEmpresaComprobantes=0;
		int _countSucursalComprobantes=0;
		int _countTipoComprobanteComprobantes=0;
		int _countGrupoTipoComprobantes=0;
		int _countGrupoComprobantes=0;
		int _countComprobantes=0;


		/// <summary>
		/// The disposing branch is empty, but base.Dispose must still be called on every path so
		/// that the ActiveReport base class releases its own resources. Any component this class
		/// creates itself should be disposed inside the branch, before the base call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}
	}
}
