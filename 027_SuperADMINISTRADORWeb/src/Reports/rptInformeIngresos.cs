/*
 * Holds the state and layout fields of an ActiveReports report tied to one company id. Each
 * constructor runs InitializeComponent first and then stores its arguments in the fields. One
 * constructor takes a date range and earlier totals, and it turns off the page break on a group
 * footer. The other takes pending entries, other cash incomes and expenses, and deposits to
 * reconcile, and it reads the date range out of a pipe-separated string. The section, text box,
 * label and subreport fields make up the layout.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Reports;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptInformeIngresos : ActiveReport
    {
        #region Contructores

        /// <summary>
        /// This starts as an empty list, but both constructors overwrite it, so it can end up null
        /// when no list is passed.
        /// </summary>
        List<InformeIngreso> _original = new List<InformeIngreso>();
        /// <summary>
        /// Both counters start at zero, and neither constructor sets them.
        /// </summary>
        int _contDiferenciaIngreso = 0;
        List<InformeIngreso> _pendientes;
        int _contDiferenciaEgreso = 0;

        string _textoDiferencia;
        string _rangoFecha = string.Empty;
        string _extraParams = string.Empty;
        int _idEmpresa;
        /// <summary>
        /// Only the first constructor assigns this, so it stays null after the second one.
        /// </summary>
        object[] _totalesAnteriores = null;
        /// <summary>
        /// This index and the flag keep their starting values of zero and true after either
        /// constructor.
        /// </summary>
        int _i = 0;
        bool _mostrar = true;
        IList<OtroIngresoEgresoCajaDetalle> _otrosIngresos;
        IList<OtroIngresoEgresoCajaDetalle> _otrosEgresos;
        IList<Deposito> _depositosConciliar;

        /// <summary>
        /// The original list defaults to null, and the reference is stored as given.
        /// </summary>
        public rptInformeIngresos(int idEmpresa, string rangoFecha, object[] totalesAnteriores, List<InformeIngreso> original = null)
		{
			InitializeComponent();
			// This is set after InitializeComponent so it overrides whatever NewPage value that
			// call assigns. The second constructor does not do this, so that footer keeps its
			// initial setting there.
			groupFooterSaltoHoja.NewPage = DataDynamics.ActiveReports.NewPage.None;

            _idEmpresa = idEmpresa;

            // A null argument replaces the empty list from the field initializer.
            _original = original;

            _rangoFecha = rangoFecha;
            _totalesAnteriores = totalesAnteriores;

		}

        /// <summary>
        /// This constructor does not receive or set the earlier totals. The only thing it takes
        /// from extraParams is the fourth pipe-separated field.
        /// </summary>
        public rptInformeIngresos(List<InformeIngreso> pendientes, int idEmpresa,
            string extraParams, IList<OtroIngresoEgresoCajaDetalle> otrosIngresos,
            IList<OtroIngresoEgresoCajaDetalle> otrosEgresos,
            IList<Deposito> depositosConciliar,
            List<InformeIngreso> original)
        {
            InitializeComponent();
            _pendientes = pendientes;
            _idEmpresa = idEmpresa;
            // The list is not stored directly. It is serialized to JSON and parsed back as
            // List<InformeIngreso>, and the cast throws if the result is another type.
            _original = (List<InformeIngreso>)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(List<InformeIngreso>),
                VelleLio.Base.View.JsonManager.ConvertObjectToJSON(original, ""));
            _otrosIngresos = otrosIngresos;
            _otrosEgresos = otrosEgresos;
            // For example, "a|b|c|d" yields "d". A string with fewer than three pipes throws
            // IndexOutOfRangeException, and a null extraParams throws NullReferenceException.
            _rangoFecha = extraParams.Split('|')[3];
            _depositosConciliar = depositosConciliar;
        }

        #endregion

        /// <summary>
        /// The sections and controls from here to the end are declared without initializers.
        /// </summary>
        Detail detail;
        GroupHeader groupEmpresa;
        GroupFooter groupFooterEmpresa;
        GroupHeader groupSucursal;
        GroupFooter groupFooterSucursal;
        GroupHeader groupTipoComprobante;
        GroupFooter groupFooterTipoComprobante;
        TextBox txtHeaderEmpresa;
        TextBox txtEmpresa;
        TextBox textBox54;
        TextBox txtHeaderSucursal;
        TextBox txtSucursal;
        TextBox textBox56;
        TextBox textBox55;
        TextBox txtSerie;
        TextBox textBox52;
        TextBox txtD1;
        TextBox txtD2;
        TextBox txtD3;
        TextBox txtD4;
        TextBox txtD5;
        TextBox txtD7;
        TextBox txtD9;
        TextBox txtD10;
        TextBox txtD6;
        TextBox txtTotal;
        TextBox txtChequera;
        TextBox txtMetodo;
        Label lblTotalDocumento;
        TextBox txtNumReg2;
        Label label9;
        TextBox txtSubtotal2;
        TextBox txtIva2;
        TextBox txtTotal2;
        Label label3;
        TextBox txtNumReg4;
        Label label4;
        TextBox txtSubtotal4;
        TextBox txtIva4;
        TextBox txtTotal4;
        Label label1;
        TextBox txtNumReg3;
        Label label2;
        TextBox txtSubtotal3;
        TextBox txtIva3;
        TextBox txtTotal3;
        GroupHeader groupEtiquetas;
        TextBox textBox18;
        TextBox textBox23;
        TextBox textBox24;
        TextBox textBox25;
        TextBox textBox26;
        TextBox textBox27;
        TextBox textBox28;
        TextBox textBox29;
        TextBox textBox30;
        TextBox textBox31;
        TextBox textBox32;
        TextBox textBox33;
        GroupFooter groupFooterEtiquetas;
        GroupHeader groupGeneral;
        GroupFooter groupFooterGeneral;
        Label label5;
        TextBox txtNumReg5;
        Label label6;
        TextBox txtSubtotal5;
        TextBox txtIva5;
        TextBox txtTotal5;
        TextBox textBox34;
        TextBox textBox35;
        TextBox textBox36;
        TextBox textBox40;
        TextBox textBox37;
        TextBox textBox38;
        GroupHeader groupDia;
        GroupFooter groupFooterDia;
        Label lblNombreDía;
        Label label8;
        TextBox txtNumReg1;
        TextBox txtSubtotal1;
        TextBox txtIva1;
        TextBox txtTotal1;
        /// <summary>
        /// This subreport field sits beside the pending-entries list, but neither constructor ties
        /// them together.
        /// </summary>
        SubReport subRptPendientes;
        GroupHeader groupSaltoHoja;
        GroupFooter groupFooterSaltoHoja;
        ReportHeader reportHeader1;
        ReportFooter reportFooter1;
        TextBox txtIdEmpresa;
        Label lblT1;
        Label lblT2;
        TextBox lblT3;
        TextBox lblT4;
        TextBox lblT5;
        TextBox lblT6;
        TextBox txtD8;
        TextBox txtTitulo;
        TextBox textBox20;
        TextBox textBox6;
        TextBox textBox7;
        TextBox textBox8;
        TextBox textBox9;
        TextBox textBox10;
        TextBox textBox11;
        TextBox textBox12;
        TextBox textBox13;
        TextBox textBox14;
        TextBox textBox15;
        TextBox textBox19;
        TextBox textBox21;
        TextBox textBox22;
        TextBox textBox39;
        TextBox textBox41;
        TextBox textBox43;
        TextBox textBox44;
        TextBox textBox42;
        TextBox textBox45;
        TextBox textBox46;
        TextBox textBox47;
        TextBox textBox48;
        TextBox textBox49;
        TextBox textBox50;
        TextBox textBox51;
        TextBox textBox53;
        TextBox textBox57;
        TextBox textBox58;
        TextBox textBox59;
        TextBox textBox60;
        TextBox textBox61;
        TextBox textBox62;
        TextBox textBox63;
        TextBox textBox64;
        TextBox textBox65;
        TextBox textBox66;
        TextBox textBox67;
        TextBox textBox68;
        /// <summary>
        /// These three subreport fields sit beside the incomes, expenses and deposits lists, which
        /// the second constructor stores.
        /// </summary>
        SubReport subRptOtrosIngresosCaja;
        SubReport subRptOtrosEgresosCaja;
        SubReport subRptConciliar;
        Line line1;
        Line line2;
        Label txtFirma1;
        Label txtFirma2;
        Label linea1;
        Label linea2;
        Label txtFirma3;
        Label linea3;
        TextBox textBox1;
        TextBox textBox2;
        TextBox textBox3;
        TextBox textBox4;
        TextBox textBox5;
        TextBox textBox16;
        TextBox textBox17;
        TextBox textBox69;
        TextBox textBox70;
        TextBox textBox71;
        TextBox textBox72;
        TextBox textBox73;
        Label label7;
        TextBox textBox76;
        Label label10;
        TextBox textBox79;
        Label label11;
        TextBox textBox74;
        TextBox textBox75;
        TextBox textBox77;
        TextBox textBox78;
        TextBox textBox80;
        TextBox textBox81;
        TextBox textBox82;
    }
}
