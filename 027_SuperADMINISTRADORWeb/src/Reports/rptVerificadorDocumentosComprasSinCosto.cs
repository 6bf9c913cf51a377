/*
 * Configures a layout for a purchase-document verification report, driven by a pipe-delimited
 * parameter string. The parameterised constructor splits that string once and parses two boolean
 * flags from it. The DataInitialize handler then reads the split fields to choose the grouping
 * (company and branch, document and folio, date, supplier, buyer, article or vehicle) and to show
 * or hide the detail band and its column labels. While doing so it builds an expression string in
 * dateFieldgrupos that describes the active grouping. During rendering, the detail Format handler
 * sets each row's height, advances the per-article counters and applies the kilos-totals flag.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Contabilidad;
using NHibernate.Util;
using NHibernate;
using NHibernate.Linq;
using SuperADMINISTRADOR.Core;


namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosComprasSinCosto : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Report options split on '|'. Index 0 picks the detail mode, 2 the grouping key and 3 the
        /// company/branch switch, and 8 and 9 are parsed as booleans, so the array needs at least
        /// ten entries. It stays null when the report is built with the parameterless constructor.
        /// </summary>
        private string[] _parametros;
        /// <summary>
        /// NHibernate session handed in by the caller and stored here; nothing in this class opens
        /// or closes it.
        /// </summary>
        private ISession db;
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        /// <summary>
        /// Shrunk to a height of 0.150 when parameter 0 is not "1", together with hiding the column
        /// labels.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
        private DataDynamics.ActiveReports.TextBox lblEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEncabezados;
        private DataDynamics.ActiveReports.TextBox lblSucursal;
        private DataDynamics.ActiveReports.TextBox lblDocumento;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox lbllistaPrecio;
        private DataDynamics.ActiveReports.TextBox lblClienteClave;
        private DataDynamics.ActiveReports.TextBox lblClienteNombre;
        /// <summary>
        /// Set to a height of 0.24 in the same non-detail mode.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupFactura;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFactura;
        private DataDynamics.ActiveReports.TextBox lblClaseInv;
        private DataDynamics.ActiveReports.TextBox lblTitArticulo;
        private DataDynamics.ActiveReports.TextBox lblTitArtDescrip;
        private DataDynamics.ActiveReports.TextBox lblCantidad;
        private DataDynamics.ActiveReports.TextBox txtCuentaInv;
        private DataDynamics.ActiveReports.TextBox txtArtClave;
        private DataDynamics.ActiveReports.TextBox txtArtNombre;
        private DataDynamics.ActiveReports.TextBox txtArtCantidad1;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtNumeroDocumento;
        private DataDynamics.ActiveReports.TextBox txtFecha;
        private DataDynamics.ActiveReports.TextBox txtListaPrecio;
        private DataDynamics.ActiveReports.TextBox txtProveedorClave;
        private DataDynamics.ActiveReports.TextBox txtProveedorNombre;
        private DataDynamics.ActiveReports.TextBox txtHora;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter footerSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEmpresa;
        private DataDynamics.ActiveReports.TextBox txtSerieFolioEst;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderFecha;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFecha;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderArticulo;
        private DataDynamics.ActiveReports.GroupFooter groupFooterArticulo;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderDocumento;
        private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento;
        private DataDynamics.ActiveReports.TextBox lblMoneda;
        private DataDynamics.ActiveReports.TextBox txtMoneda;
        private DataDynamics.ActiveReports.TextBox txtTipoCambio;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        /// <summary>
        /// Shown only when detalleCrece is true, matching the taller 0.280 detail row.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox txtLetraImp;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderComprador;
        private DataDynamics.ActiveReports.GroupFooter groupFooterComprador;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox txtheader1;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox txtSerie;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderFolio;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFolio;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSerie;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSerie;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox130;
        private DataDynamics.ActiveReports.TextBox txtRegistrosFol;
        private DataDynamics.ActiveReports.TextBox textBox148;
        private DataDynamics.ActiveReports.TextBox textBox353;
        private DataDynamics.ActiveReports.TextBox textBox379;
        private DataDynamics.ActiveReports.TextBox txtRegistrosDoc;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox89;
        private DataDynamics.ActiveReports.TextBox txtComprobantesDoc;
        private DataDynamics.ActiveReports.TextBox textBox97;
        private DataDynamics.ActiveReports.TextBox textBox146;
        private DataDynamics.ActiveReports.TextBox txtRegistrosArt;
        private DataDynamics.ActiveReports.TextBox textBox67;
        private DataDynamics.ActiveReports.TextBox txtComprobantesArt;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox85;
        private DataDynamics.ActiveReports.TextBox txtRegistrosCom;
        private DataDynamics.ActiveReports.TextBox textBox72;
        private DataDynamics.ActiveReports.TextBox txtComprobantesCom;
        private DataDynamics.ActiveReports.TextBox textBox109;
        private DataDynamics.ActiveReports.TextBox textBox189;
        private DataDynamics.ActiveReports.TextBox txtRegistrosCli;
        private DataDynamics.ActiveReports.TextBox textBox83;
        private DataDynamics.ActiveReports.TextBox txtComprobantesCli;
        private DataDynamics.ActiveReports.TextBox textBox74;
        private DataDynamics.ActiveReports.TextBox textBox108;
        private DataDynamics.ActiveReports.TextBox txtRegistrosFec;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox txtComprobantesFec;
        private DataDynamics.ActiveReports.TextBox textBox391;
        private DataDynamics.ActiveReports.TextBox textBox417;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox93;
        private DataDynamics.ActiveReports.TextBox txtComprobantesSuc;
        private DataDynamics.ActiveReports.TextBox textBox429;
        private DataDynamics.ActiveReports.TextBox textBox455;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
        private DataDynamics.ActiveReports.TextBox textBox71;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.TextBox txtComprobantesEmp;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.TextBox txtComprobantesGen;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox115;
        private DataDynamics.ActiveReports.TextBox textBox116;
        private DataDynamics.ActiveReports.TextBox textBox117;
        private DataDynamics.ActiveReports.TextBox textBox118;
        /// <summary>
        /// Visibility is reapplied from _mostrarTotalesKilos on every detail format.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox129;
        private DataDynamics.ActiveReports.TextBox textBox131;
        private DataDynamics.ActiveReports.TextBox textBox125;
        private DataDynamics.ActiveReports.TextBox textBox126;
        private DataDynamics.ActiveReports.TextBox textBox127;
        private DataDynamics.ActiveReports.TextBox textBox128;
        private DataDynamics.ActiveReports.TextBox textBox123;
        private DataDynamics.ActiveReports.TextBox textBox124;
        private DataDynamics.ActiveReports.TextBox textBox120;
        private DataDynamics.ActiveReports.TextBox textBox122;
        private DataDynamics.ActiveReports.TextBox textBox61;
        private DataDynamics.ActiveReports.TextBox textBox70;
        private DataDynamics.ActiveReports.TextBox textBox81;
        private DataDynamics.ActiveReports.TextBox textBox119;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.GroupHeader groupVehiculo;
        private DataDynamics.ActiveReports.TextBox textBox132;
        private DataDynamics.ActiveReports.TextBox textBox134;
        private DataDynamics.ActiveReports.TextBox textBox135;
        private DataDynamics.ActiveReports.TextBox textBox136;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox137;
        private DataDynamics.ActiveReports.TextBox textBox150;
        private DataDynamics.ActiveReports.TextBox textBox152;
        private DataDynamics.ActiveReports.TextBox textBox165;
        private DataDynamics.ActiveReports.TextBox textBox166;
        private DataDynamics.ActiveReports.TextBox textBox167;
        private DataDynamics.ActiveReports.TextBox textBox168;
        private DataDynamics.ActiveReports.TextBox textBox179;
        private DataDynamics.ActiveReports.TextBox textBox180;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox59;
        /// <summary>
        /// ActiveReports expression text assembled in DataInitialize. It begins with "=" so the
        /// engine evaluates it, and each grouping appends further "+ ..." terms.
        /// </summary>
        string dateFieldgrupos = string.Empty;

        bool EmpresaVisible = false;
        /// <summary>
        /// Taken from parameter 8; bool.Parse accepts only "true" or "false" (case-insensitive) and
        /// throws FormatException otherwise.
        /// </summary>
        bool informacionComoCXC = false;
        /// <summary>
        /// Chooses between short (0.135) and tall (0.280) detail rows in detail_Format; it starts
        /// false.
        /// </summary>
        bool detalleCrece = false;
        /// <summary>
        /// Company id from the parameterised constructor; stays 0 with the parameterless one.
        /// </summary>
        int idEmpresa = 0;
        /// <summary>
        /// Taken from parameter 9 with the same bool.Parse rules as parameter 8.
        /// </summary>
        bool _mostrarTotalesKilos = false;

        /// <summary>
        /// Twelve slots, all advanced together by contadorArt.
        /// </summary>
        int[] contArticulo = new int[12];//Lista de contadores por artículo

        #region Contadores
        int _i = 0;
        int contador = 0;

        /// <summary>
        /// Método que aumenta un contador para cada artículo. Solo mostrará los 12 artículos.
        /// </summary>
        public void contadorArt()
        {
            // Every slot goes up by one per call, so after n formatted detail rows each slot holds
            // n. The bound of 12 equals the array length, so no index overruns.
            for (int a = 0; a < 12; a++)
            {
                contArticulo[a]++;
            }
        }
        #endregion

        /// <summary>
        /// Fails here rather than at render time on bad input: a null string throws
        /// NullReferenceException, fewer than ten fields throws IndexOutOfRangeException, and a
        /// non-boolean field 8 or 9 throws FormatException. Example: "1|a|1|ninguno
        /// |a|a|a|a|true|false" gives detail rows, grouping by document, no company grouping,
        /// informacionComoCXC true and kilos totals off.
        /// </summary>
        public rptVerificadorDocumentosComprasSinCosto(string extraParametros, ISession db, int idEmpresa)
        {
            this.db = db;
            InitializeComponent();
            this.idEmpresa = idEmpresa;
            _parametros = extraParametros.Split('|');
            informacionComoCXC = bool.Parse(_parametros[8]);
            _mostrarTotalesKilos = bool.Parse(_parametros[9]);
        }

        /// <summary>
        /// Leaves _parametros null, so the DataInitialize handler would throw
        /// NullReferenceException at its first read of _parametros[3].
        /// </summary>
        public rptVerificadorDocumentosComprasSinCosto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. The company/branch test runs first and records in b whether the
        /// leading "=" was written. The document term follows, then the switch adds the grouping
        /// term. Detail visibility is settled last, so it overrides any footer the switch turned
        /// on.
        /// </summary>
        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, EventArgs e)
        {
            bool b = false;
            // Exact, untrimmed match: only the value "ninguno " with its trailing space skips
            // company and branch grouping. Any other value turns both groups and their footers on.
            if (_parametros[3] != "ninguno ")
            {
                groupEmpresa.Visible = true;
                groupEmpresa.DataField = "EmpresaClave";
                footerEmpresa.Visible = true;

                groupSucursal.Visible = true;
                groupSucursal.DataField = "SucursalClave";
                footerSucursal.Visible = true;

                // Ends with a dangling "+" so the document term appended next joins onto it.
                dateFieldgrupos = "=\"Empresa: \" + EmpresaClave.ToString(\"000\") + \" Sucursal: \" + SucursalClave.ToString(\"000\") +";
                b = true;
            }
            else
            {
                groupEmpresa.DataField = "";
                groupSucursal.DataField = "";
            }

            // Example: with parameter 3 equal to "ninguno " the string becomes "=\"Documento: \" +
            // DocumentoClave.ToString(\"00\") + ...". Otherwise it becomes "=\"Empresa: \" + ... +
            // \" Documento: \" + ...". Without b the expression would either lack the "=" or carry
            // two.
            if (b)
            {
                dateFieldgrupos += "\" Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + CompraSerie +\" Folio: \" + CompraFolio";
            }
            else
            {
                dateFieldgrupos += "=\"Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + CompraSerie +\" Folio: \" + CompraFolio";
            }
            // The key is trimmed, unlike parameter 3. A value that matches no case leaves only the
            // company/branch and document terms in the expression and opens no extra group.
            switch (_parametros[2].ToString().Trim())
            {
                // Hides the company and branch groups even if parameter 3 turned them on. The
                // Empresa/Sucursal text already written into dateFieldgrupos stays.
                case "ninguno": 
                    groupEmpresa.Visible = false;
                    groupEmpresa.DataField = "";

                    groupSucursal.Visible = false;
                    groupSucursal.DataField = "";
                    break;
                case "1":
                    groupHeaderDocumento.Visible = true;
                    groupHeaderDocumento.DataField = "DocumentoClave";
                    groupFooterDocumento.Visible = true;

                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "CompraFolio";
                    groupFooterFolio.Visible = true;

                    // Maps CompraEstado "False" to "Cancelado" and anything else to "Activo". With
                    // parameter 3 "ninguno " and parameter 2 "1", the expression ends "... +
                    // CompraFolio+ \" Estado: \" + (...)".
                    dateFieldgrupos += "+ \" Estado: \" + (CompraEstado.ToString()=\"False\"?\"Cancelado\":\"Activo\")";
                    break;
                // Like the supplier, buyer and vehicle cases, this turns on the folio group
                // alongside the chosen key.
                case "cd.Compra.FechaEmision": 
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "CompraFolio";
                    groupFooterFolio.Visible = true;

                    groupHeaderFecha.Visible = true;
                    groupHeaderFecha.DataField = "CompraFecha";
                    groupFooterFecha.Visible = true;

                    dateFieldgrupos += "+ \" Fecha: \" + CompraFecha.ToString(\"dd/MM/yyyy\")";
                    break;
                case "cd.Compra.Proveedor.Clave":
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "CompraFolio";
                    groupFooterFolio.Visible = true;

                    groupHeaderCliente.Visible = true;
                    groupHeaderCliente.DataField = "CompraProveedorClave";
                    groupFooterCliente.Visible = true;

                    dateFieldgrupos += "+ \" Proveedor: \" + CompraProveedorClave.ToString(\"0000000\") +\" \" +CompraProveedorNombre";
                    break;
                case "cd.Compra.Comprador.Clave":
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "CompraFolio";
                    groupFooterFolio.Visible = true;

                    groupHeaderComprador.Visible = true;
                    groupHeaderComprador.DataField = "CompraTrabajadorClave";
                    groupFooterComprador.Visible = true;

                    dateFieldgrupos += "+ \" Trabajador: \" + CompraTrabajadorClave.ToString(\"0000000\") +\" \" +CompraTrabajadorNombre";
                    break;
                // The only grouping case that does not also open the folio group.
                case "cd.Articulo.Clave":
                    groupHeaderArticulo.Visible = true;
                    groupHeaderArticulo.DataField = "ArticuloClave";
                    groupFooterArticulo.Visible = true;

                    dateFieldgrupos += "+ \" Artículo: \" + ArticuloClave.ToString(\"0000000\") +\" \" +ArticuloNombre";
                    break;
                case "cd.Compra.Vehiculo.Clave":
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "CompraFolio";
                    groupFooterFolio.Visible = true;

                    groupVehiculo.Visible = true;
                    groupVehiculo.DataField = "VehiculoClave";
                    groupFooterComprador.Visible = true;

                    dateFieldgrupos += "+ \" Vehiculo: \" + VehiculoClave.ToString(\"000\") +\" \" +VehiculoNombre";
                    break;
            }

            // Parameter 0 selects the mode. "1" shows the detail rows. Any other value hides the
            // detail band and its column labels and shrinks the header sections. "2" additionally
            // keeps the folio footer so its totals remain.
            if (_parametros[0] == "1") { detail.Visible = true; }
            else
            {
                detail.Visible = false;
                lbllistaPrecio.Visible = false;
                lblClaseInv.Visible = false;
                lblTitArticulo.Visible = false;
                lblTitArtDescrip.Visible = false;
                lblCantidad.Visible = false;
                groupEncabezados.Height = 0.150F;
                // Hidden first and then re-shown only for "2", so every other non-"1" value ends
                // with the folio footer hidden, even when a grouping case had enabled it.
                groupFooterFolio.Visible = false;
                groupFactura.Height = 0.24F;
                if (_parametros[0] == "2")
                { groupFooterFolio.Visible = true; }
            }
        }

        /// <summary>
        /// Runs for each detail row as it is formatted. Height and visibility are reset every time
        /// because all rows share one section object.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            
            if (!detalleCrece)
            {
                detail.Height = 0.135F;
                textBox22.Visible = false;
            }
            else
            {
                detail.Height = 0.280F;
                textBox22.Visible = true;
            }
            // Counters advance once per formatted detail row.
            contadorArt();
            // Reapplied on each row, with the same value each time, since the flag is fixed at
            // construction.
            textBox43.Visible = _mostrarTotalesKilos;
        }

    }
}
