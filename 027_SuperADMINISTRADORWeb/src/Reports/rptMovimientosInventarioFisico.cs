using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.Utilities;
using SuperADMINISTRADOR.Web.ReportesActiveReports.InventarioFisico;
using VelleLio.Modelo;
using SuperADMINISTRADOR.DAO;
using NHibernate.Criterion;
using NHibernate;
using VelleLio.Infraestructura;
using VelleLio.Infraestructura.NHibernateHelper;
using DataDynamics.ActiveReports.DataSources;
using SuperADMINISTRADOR.Core.ComponentModel;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptMovimientosInventarioFisico : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Stays false unless the option string is non-empty and its seventh part (index 6) parses
        /// as true.
        /// </summary>
        bool _redondear = false;
		#region Member Variables
		/// <summary>
		/// The raw option string exactly as passed. When it is null or empty, no option is parsed
		/// and every option field keeps its initializer.
		/// </summary>
		private string seleccion;
		private bool IsDetalle;
		/// <summary>
		/// Stays null when the option string is null or empty, so code that indexes it has to allow
		/// for that case.
		/// </summary>
		private string[] parametros;
        /// <summary>
        /// Two decimals unless the option string has an eighth part. For example,
        /// "A|b|c|d|e|f|True|3" sets it to 3, and the same string without "|3" leaves it at 2.
        /// </summary>
        private int _numeroDecimalesFormato = 2;
        int xx = 0;
        bool _minFooterCuenta = false;
        bool _aplicadoFolio = false;
        bool _minFooterEmpresa = false;
		List<MovimientoInventarioFisicoDetalleNoCapturados> invDetalle;
        /// <summary>
        /// Empty when no option string is given. Otherwise it is the first part, which can itself
        /// be empty, as in "|b|c|d|e|f|False".
        /// </summary>
        private string _ordenamiento = string.Empty;
        int idEmpresa = 0;
		#endregion

		#region Report Controls
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEncabezados;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.Label label21;
        private DataDynamics.ActiveReports.Label label28;
        private DataDynamics.ActiveReports.Label label29;
        private DataDynamics.ActiveReports.Label label30;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.TextBox txtExistencia;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderFolio;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFolio;
        private DataDynamics.ActiveReports.TextBox txtConteo;
        private DataDynamics.ActiveReports.TextBox txtCosto;
        private DataDynamics.ActiveReports.TextBox txtDiferencia;
        private DataDynamics.ActiveReports.TextBox txtImporte;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox txtImporteFolio;
        private DataDynamics.ActiveReports.TextBox txtExistenciaFolio;
        private DataDynamics.ActiveReports.TextBox txtConteoFolio;
        private DataDynamics.ActiveReports.TextBox txtDiferenciaFolio;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.TextBox txtAplicado;
        private DataDynamics.ActiveReports.TextBox txtFechaHoraAplicado;
        private DataDynamics.ActiveReports.TextBox txtAplicadoField;
        private DataDynamics.ActiveReports.TextBox txtFechaAplicadofield;
        private DataDynamics.ActiveReports.TextBox txtHoraAplicadoField;
        private DataDynamics.ActiveReports.TextBox txtObservacionesField;
        private DataDynamics.ActiveReports.TextBox TextoTotalFolio;
        private DataDynamics.ActiveReports.TextBox FooterClaveFolio;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.TextBox txtImporteSucursal;
        private DataDynamics.ActiveReports.TextBox txtExistenciaSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox txtDiferenciaSucursal;
        private DataDynamics.ActiveReports.TextBox txtConteoSucursal;
        private DataDynamics.ActiveReports.TextBox txtImporteEmpresa;
        private DataDynamics.ActiveReports.TextBox txtDiferenciaEmpresa;
        private DataDynamics.ActiveReports.TextBox txtExistenciaEmpresa;
        private DataDynamics.ActiveReports.TextBox txtConteoEmpresa;
        private DataDynamics.ActiveReports.TextBox TextoRegistrosFolio;
        private DataDynamics.ActiveReports.TextBox footerRegistrosFolio;
        private DataDynamics.ActiveReports.TextBox FooterClaveSucursal;
        private DataDynamics.ActiveReports.TextBox TextoTotalSucursal;
        private DataDynamics.ActiveReports.TextBox TextoRegistrosSucursal;
        private DataDynamics.ActiveReports.TextBox footerRegistrosSucursal;
        private DataDynamics.ActiveReports.TextBox FooterClaveEmpresa;
        private DataDynamics.ActiveReports.TextBox TextoTotalEmpresa;
        private DataDynamics.ActiveReports.TextBox TextoRegistrosEmpresa;
        private DataDynamics.ActiveReports.TextBox footerRegistrosEmpresa;
        private DataDynamics.ActiveReports.TextBox txtCancelado;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCuentaAlmacen;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuentaAlmacen;
        private DataDynamics.ActiveReports.TextBox TextoTotalCuenta;
        private DataDynamics.ActiveReports.TextBox txtExistenciaCuenta;
        private DataDynamics.ActiveReports.TextBox txtConteoCuenta;
        private DataDynamics.ActiveReports.TextBox FooterClaveCuenta;
        private DataDynamics.ActiveReports.TextBox TextoRegistrosCuenta;
        private DataDynamics.ActiveReports.TextBox footerRegistrosCuenta;
        private DataDynamics.ActiveReports.TextBox txtImporteCuenta;
        private DataDynamics.ActiveReports.TextBox txtDiferenciaCuenta;
        private DataDynamics.ActiveReports.TextBox txtDescripcion;
        private DataDynamics.ActiveReports.TextBox txtidEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtObservaciones;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.TextBox txtTotalRegistros;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCategoria;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCategoria;
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.Label label12;
        private DataDynamics.ActiveReports.Label label13;
        private DataDynamics.ActiveReports.Label label14;
        private DataDynamics.ActiveReports.Label label15;
        private DataDynamics.ActiveReports.Label label16;
        private DataDynamics.ActiveReports.Label label17;
        private DataDynamics.ActiveReports.Label label18;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.Label label19;
        private DataDynamics.ActiveReports.Label label20;
        private DataDynamics.ActiveReports.Label label22;
        private DataDynamics.ActiveReports.Label label23;
        private DataDynamics.ActiveReports.TextBox txtImporteFolioConteoFisico;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.TextBox txtImporteSucursalConteoFisico;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox txtImporteCuentaConteoFisico;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.Label label25;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.SubReport subRptLotesCaducidadesCantidades;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeConfiabilidad;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox txtConfiabilidadFolio;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox txtImporteAbsFaltante;
        private DataDynamics.ActiveReports.TextBox txtImporteAbsSobrante;
        private DataDynamics.ActiveReports.TextBox txtImporteAbsDiferencias;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeConfiabilidadImporte;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox txtImporteAbsDiferenciasSucursal;
        private DataDynamics.ActiveReports.TextBox txtImporteAbsSobranteSucursal;
        private DataDynamics.ActiveReports.TextBox textBox70;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeConfiabilidadSucursal;
        private DataDynamics.ActiveReports.TextBox textBox72;
        private DataDynamics.ActiveReports.TextBox txtConfiabilidadSucursal;
        private DataDynamics.ActiveReports.TextBox textBox74;
        private DataDynamics.ActiveReports.TextBox txtImporteAbsFaltanteSucursal;
        private DataDynamics.ActiveReports.TextBox textBox76;
        private DataDynamics.ActiveReports.TextBox textBox77;
        private DataDynamics.ActiveReports.TextBox textBox78;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeConfiabilidadImporteSucursal;
        private DataDynamics.ActiveReports.TextBox textBox80;
        private DataDynamics.ActiveReports.TextBox textBox81;
        private DataDynamics.ActiveReports.TextBox textBox82;
        private DataDynamics.ActiveReports.TextBox txtImporteAbsSobranteCuenta;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeConfiabilidadCuenta;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox txtConfiabilidadCuenta;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox txtImporteAbsFaltanteCuenta;
        private DataDynamics.ActiveReports.TextBox txtImporteAbsDiferenciasCuenta;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox textBox64;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox txtPorcentajeConfiabilidadImporteCuenta;
        private DataDynamics.ActiveReports.TextBox textBox67;
        private DataDynamics.ActiveReports.TextBox textBox68;
        private DataDynamics.ActiveReports.TextBox textBox69;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.Label label26;
        private DataDynamics.ActiveReports.Label label27;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.TextBox textBox61;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox txtAplicadoFieldHeader;
        private DataDynamics.ActiveReports.TextBox textBox66;
		#endregion

		#region initialize
        /// <summary>
        /// Reads the report options from a '|' separated string before the designer controls are
        /// built. Only positions 0, 6 and 7 are read here, and position 7 is optional. A non-empty
        /// string with fewer than seven parts, or with a malformed position 6 or 7, makes the
        /// constructor throw before InitializeComponent runs. The company id defaults to 0 when the
        /// caller leaves it out.
        /// </summary>
        public rptMovimientosInventarioFisico(bool _detalle, string controlSeleccion, int idEmpresa = 0)
		{
            // The parameter has the same name as the field, so the "this." qualifier is what
            // actually stores the value.
            this.idEmpresa = idEmpresa;
			this.IsDetalle = _detalle;
			this.seleccion=controlSeleccion;
			// Null and empty strings are both skipped. A string of only spaces still enters this
			// branch and fails at the bool.Parse below, because its single part has no index 6.
			if(!string.IsNullOrEmpty(seleccion)) {
						
				// Split keeps empty entries, so "a||c" gives three parts with an empty middle one.
				// The meaning of each option depends on its position, so adding or removing a
				// separator moves every later option.
				this.parametros=seleccion.Split('|');
                // Split always returns at least one element, so index 0 exists whenever this
                // branch runs.
                this._ordenamiento = this.parametros.GetValue(0).ToString();

                // Needs at least seven parts, otherwise this throws IndexOutOfRangeException.
                // bool.Parse accepts "true" or "false" in any letter case and ignores surrounding
                // whitespace. Anything else, including an empty part, throws FormatException. For
                // example, "A|b|c|d|e|f|TRUE" turns rounding on.
                _redondear = bool.Parse(this.parametros[6]);

                // A string with exactly seven parts is valid and keeps the two decimal default.
                // Only an eighth part changes it, and any parts after the eighth are ignored.
                if (this.parametros.Length >= 8)
                {
                    // Int32.Parse throws FormatException on an empty or non-numeric part and
                    // OverflowException outside the int range. A negative value is not rejected
                    // here and is stored unchanged.
                    _numeroDecimalesFormato = Int32.Parse(this.parametros[7]);
                }
            
			}
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion
        
	}
}
