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
		/// <summary>
		/// ActiveReports section fields come in header/footer pairs, such as ghTitulos with
		/// gfTitulos and ghGrupo with gfGrupo. A group header needs a matching footer, so adding or
		/// removing one side means changing its partner as well.
		/// </summary>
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


	}
}
