/*
 * Configures an ActiveReports report of cargo and abono movements whose grouping is chosen at run
 * time from a pipe-separated selection string. The constructor stores that selection and the
 * detail/summary choice. DataInitialize reads the selection and then does three things: it binds
 * and shows the group headers and footers for empresa/sucursal, cuenta and one grouping key, it
 * sets the mos* flags, and it builds a caption expression for textBox1. The empresa, sucursal and
 * cuenta footer Format handlers read the per-group cargo and abono counters to show or hide total
 * rows. Each handler hides its footer when its totals repeat a visible inner footer, and resets
 * its counters for the next group.
 */
using System;
using System.Drawing;
using System.Web;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using VelleLio.CFD;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosCxcoPagos : ActiveReport
    {
        /// <summary>
        /// Caption expression assembled piece by piece in DataInitialize and bound to textBox1; a
        /// leading "=" makes ActiveReports evaluate it per record, and each piece except the last
        /// ends in "+" so the next piece concatenates onto it.
        /// </summary>
        private string dataFieldString = string.Empty;
        /// <summary>
        /// Flags set in DataInitialize for each grouping level it enabled; the footer handlers here
        /// read mosEmp, mosSuc and mosCuent to decide whether a level's totals may print at all.
        /// </summary>
        private bool mosEmp = false;
        private bool mosSuc = false;
        private bool mosCuent = false;
        private bool mosClien = false;
        private bool mosCobr = false;
        private bool mosPoli = false;
        private bool mosFecha = false;
        private bool mosCon = false;
        private bool mosDoc = false;
        private bool mosDocAfecta = false;
        private bool mosFormaPago = false;
        /// <summary>
        /// Per-level counts of cargo and abono movements; the empresa, sucursal and cuenta footers
        /// each read their own pair and then set it back to zero, so the counts must cover only the
        /// group ending at that footer.
        /// </summary>
        private int countCargoForma = 0;
        private int countAbonoForma = 0;
        private int countCargoEmp = 0;
        private int countAbonoEmp = 0;
        private int countCargoSuc = 0;
        private int countAbonoSuc = 0;
        private int countCargoCuen = 0;
        private int countAbonoCuen = 0;
        private int countCargoClien = 0;
        private int countAbonoClien = 0;
        private int countCargoCobr = 0;
        private int countAbonoCobr = 0;
        private int countCargoPoli = 0;
        private int countAbonoPoli = 0;
        private int countCargoFecha = 0;
        private int countAbonoFecha = 0;
        private int countCargoDocAfec = 0;
        private int countAbonoDocAfec = 0;
        private int countCargoCon = 0;
        private int countAbonoCon = 0;
        private int countCargoDoc = 0;
        private int countAbonoDoc = 0;

        /// <summary>
        /// Taken from the constructor's optional argument; false unless the caller asks for it.
        /// </summary>
        private bool _mostrarMotivoCancelacion = false;

        private string cargoAbono = "";
        /// <summary>
        /// Receives the raw grouping key (selection part 0) in DataInitialize.
        /// </summary>
        private string agrupador = "";
        /// <summary>
        /// Company id passed to the constructor.
        /// </summary>
        int IdEmpresa = 0;

        private int _i = 0;

        public rptMovimientosCxcoPagos(bool _detalle, string controlSeleccion, int IdEmpresa, bool mostrarMotivoCancelacion = false)
        {
            // IsDetalle is the negation of the _detalle argument: when true, DataInitialize hides
            // the general totals; when false, it hides the detail band instead.
            IsDetalle = !_detalle;
            // Selection parts by position: 0 grouping key, 1 cuenta ("NINGUNO" to skip), 2
            // empresa/sucursal ("NINGUNO" to skip), 3 and 4 page-break flags parsed with
            // bool.Parse. At least three parts are needed for DataInitialize; parts 3 and 4 are
            // only read by the footers.
            stringSelecion = controlSeleccion.Split('|');
            InitializeComponent();
            this.IdEmpresa = IdEmpresa;
            _mostrarMotivoCancelacion = mostrarMotivoCancelacion;
        }

        private void rptMovimientosCxco_DataInitialize(object sender, System.EventArgs e)
        {
            bool entroEmp = false;

            if (IsDetalle)
            {
                lblTotalGeneral.Visible = false;
                txtTotalGeneralAbono.Visible = false;
                txtTotalGeneralCargo.Visible = false;
            }
            else
            {
                detail.Visible = false;
            }

            // Any value other than "NINGUNO" (compared in upper case) turns on empresa and
            // sucursal together; they are never enabled separately.
            if (this.stringSelecion.GetValue(2).ToString().ToUpper() != "NINGUNO")
            {
                groupHeaderEmpresa.DataField = "EmpresaClave";
                groupHeaderSucursal.DataField = "SucursalClave";

                this.groupHeaderEmpresa.Visible = true;
                this.groupFooterEmpresa.Visible = true;

                this.groupFooterSucursal.Visible = true;
                this.groupHeaderSucursal.Visible = true;

                // Example result: "= \"Empresa: \" + EmpresaClave.ToString(\"000\") + ... + " with
                // a trailing "+" so the cuenta or grouping piece can be appended.
                this.dataFieldString = "= \"Empresa: \" + EmpresaClave.ToString(\"000\") + \"  Sucursal:\" + SucursalClave.ToString(\"000\") + \"  \" + ";

                this.mosSuc = this.mosEmp = entroEmp = true;
            }
            if (this.stringSelecion.GetValue(1).ToString().ToUpper() != "NINGUNO")
            {
                this.groupHeaderCuenta.DataField = "CuentaClave";                

                this.groupHeaderCuenta.Visible = true;
                this.groupFooterCuenta.Visible = true;


                // With an empresa prefix already present, the cuenta piece only appends. Otherwise
                // it must open the expression with "=", and it also guards a null CuentaClave by
                // printing an empty string.
                if (entroEmp)
                {
                    this.dataFieldString += "\"Cuenta: \" + CuentaClave.ToString(\"0000\") + \"  \" + ";
                }
                else
                {
                    this.dataFieldString += "=\"Cuenta: \" +(CuentaClave==null?\"\": CuentaClave.ToString(\"0000\")) + \"  \" + ";
                }

                this.mosCuent = entroEmp = true;
            }
            else
            {
                // Clears the cuenta binding so the group does not break on CuentaClave when
                // accounts are not selected.
                this.groupHeaderCuenta.DataField = "";
            }
            // With neither empresa nor cuenta chosen, the expression starts as "=  " so the
            // grouping piece below still forms a valid expression; e.g. key "dmp.Clave" yields "=
            // \"Método de Pago: \" +MetodoPClave+ \" \"+ MetodoPNombre".
            if (!entroEmp)
            {
                this.dataFieldString = "=  ";
            }

            this.agrupador = this.stringSelecion.GetValue(0).ToString();
            // Keys are matched exactly and case-sensitively. An unmatched key adds no grouping and
            // leaves dataFieldString as the prefix built above.
            switch (this.stringSelecion.GetValue(0).ToString())
            {
                // Both keys produce the same póliza grouping on mcClave.
                case "mcd.DocuNumero"://Póliza
                case "mc.Clave":
                    this.groupHeaderPoliza.DataField = "mcClave";                    

                    this.groupFooterPoliza.Visible = true;
                    this.groupHeaderPoliza.Visible = true;

                    this.mosPoli = true;

                    this.dataFieldString += "\"Póliza: \" + TipoPolizaClave+\" \" + mcClave ";

                    break;
                case "mcd.Cliente.Nombre": //Cliente
                    this.groupHeaderCliente.DataField = "ClienteNombre";

                    this.groupHeaderCliente.Visible = true;
                    this.groupFooterCliente.Visible = true;

                    this.mosClien = true;
                    // Unlike the other cases, this replaces the whole expression with an empty
                    // string, discarding any empresa/cuenta prefix, so textBox1 ends up with no
                    // DataField.
                    this.dataFieldString = "";
                    break;
                // Date grouping nests póliza under it, so both levels' headers and footers are
                // made visible.
                case "mc.Fecha,mc.Clave": //Fecha
                    this.groupHeaderPoliza.DataField = "mcClave";
                    this.groupHeaderFecha.DataField = "Fecha";
                    
                    this.groupHeaderFecha.Visible = true;
                    this.groupFooterFecha.Visible = true;

                    this.groupFooterPoliza.Visible = true;
                    this.groupHeaderPoliza.Visible = true;

                    this.mosPoli = this.mosFecha = true;

                    this.dataFieldString += "\"Fecha: \" + Fecha.ToString(\"dd/MM/yyyy\") + \"     Póliza: \" + TipoPolizaClave+\" \" + mcClave";

                    break;
                case "c.Clave,mc.Fecha": //Cliente/Fecha
                    this.groupHeaderCliente.DataField = "ClienteClave";
                    this.groupHeaderFecha.DataField = "Fecha";

                    this.groupHeaderCliente.Visible = true;
                    this.groupFooterCliente.Visible = true;
                    this.groupHeaderFecha.Visible = true;
                    this.groupFooterFecha.Visible = true;

                    this.mosClien = this.mosFecha = true;

                    this.dataFieldString += "\"Cliente: \" + ClienteClave.ToString(\"0000000\") + \" \" + ClienteNombre + \"  Fecha: \" + Fecha.ToString(\"dd/MM/yyyy\")";

                    break;
                // Enables four nested levels (cliente, documento afectado, concepto, documento)
                // bound to the fields set below.
                case "c.Clave,mcd.DocuAfectaSerie,mcd.DocuAfectaNumero,cca.Clave,mcd.DocuSerie,mcd.DocuNumero":
                    //cuando es por documento juntamos 4 niveles que son: cliente, docafecta, documento, concepto

                    this.groupHeaderDocumento.DataField = "DocuNumero";
                    this.groupHeaderConcepto.DataField = "ConcClave";
                    this.groupHeaderDoctoAfecta.DataField = "DocuAfectaNumero";
                    this.groupHeaderCliente.DataField = "ClienteClave";

                    this.groupHeaderDocumento.Visible = true;
                    this.groupFooterDocumento.Visible = true;

                    this.groupHeaderConcepto.Visible = true;
                    this.groupFooterConcepto.Visible = true;

                    this.groupFooterDoctoAfecta.Visible = true;
                    this.groupHeaderDoctoAfecta.Visible = true;

                    this.groupHeaderCliente.Visible = true;
                    this.groupFooterCliente.Visible = true;


                    this.mosDocAfecta = this.mosCon = this.mosDoc = this.mosClien = true;

                    this.dataFieldString += "\"Cliente: \" + ClienteClave.ToString(\"0000000\")+\" \" + ClienteNombre + \"  DocuAfecta: \" + DocuAfectaNumero.ToString(\"0000\")  + \"  Documento: \" + DocuNumero.ToString(\"0000\") + \"  Concepto: \" + ConcClave.ToString(\"000\")  +";


                    break;
                // Sets mosDocAfecta along with concepto and documento, though only the concepto
                // and documento sections are made visible in this case.
                case "cca.Clave,mcd.DocuSerie,mcd.DocuNumero":
                    //Cuando es por Documento juntamos 2 niveles que son: documento y concepto

                    this.groupHeaderConcepto.DataField = "ConcClave";
                    this.groupHeaderDocumento.DataField = "DocuNumero";


                    this.groupHeaderConcepto.Visible = true;
                    this.groupFooterConcepto.Visible = true;

                    this.groupHeaderDocumento.Visible = true;
                    this.groupFooterDocumento.Visible = true;

                    this.mosDocAfecta = this.mosCon = this.mosDoc = true;

                    this.dataFieldString += "\"Concepto: \" + ConcClave.ToString(\"000\") + \"  Documento: \" + DocuNumero.ToString(\"0000\")";

                    break;
                case "dmp.Clave":
                    this.groupHeaderFPago.DataField = "MetodoPNombre";

                    this.groupFooterFPago.Visible = true;
                    this.groupHeaderFPago.Visible = true;

                    this.mosFormaPago = true;

                    this.dataFieldString += "\"Método de Pago: \" +MetodoPClave+ \" \"+ MetodoPNombre";

                    break;
                // "cob.Clave" and "10" select the same cobrador grouping, which also shows
                // subReportPagos.
                case "cob.Clave":
                case "10":
                    this.groupHeaderCobrador.DataField = "CobradorClave";

                    this.groupHeaderCobrador.Visible = true;

                    this.subReportPagos.Visible = true;

                    // In detail mode the cobrador footer prints; in summary mode it is hidden and
                    // textBox31–34 are shown instead.
                    if (IsDetalle)
                        this.groupFooterCobrador.Visible = true;
                    else
                    {
                        this.groupFooterCobrador.Visible = false;
                        this.textBox33.Visible = true;
                        this.textBox31.Visible = true;
                        this.textBox34.Visible = true;
                        this.textBox32.Visible = true;
                    }

                    this.mosCobr = true;
                    this.dataFieldString += "\"Cobrador: \" + (CobradorClave==null?\"No Asignado\":CobradorClave.ToString(\"0000000\")) + \" \" + CobradorNombre ";
                    break;
            }

            // Assigned only after every piece is appended, since the binding takes the expression
            // as a whole string.
            this.textBox1.DataField = this.dataFieldString;
        }

        /// <summary>
        /// Prints company totals only when the group had more than one movement and empresa
        /// grouping is on; e.g. 1 cargo + 0 abonos sums to 1 and hides the footer, while 1 + 1 sums
        /// to 2 and shows it.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            if (this.countAbonoEmp + this.countCargoEmp > 1 && this.mosEmp)
            {
                //Total de empresa
                this.lblTotalEmp.Text = "Total Empresa:";

                this.txtTotalEmpNumAbonos.Text = this.countAbonoEmp.ToString();
                this.txtTotalEmpNumCargos.Text = this.countCargoEmp.ToString();

                // A side with no movements has its label, count and amount hidden together.
                if (this.countCargoEmp == 0)
                {
                    this.lblTotalEmpCargos.Visible = false;
                    this.txtTotalEmpNumCargos.Visible = false;
                    this.txtTotalEmpCargos.Visible = false;
                }
                else
                {
                    this.lblTotalEmpCargos.Visible = true;
                    this.txtTotalEmpNumCargos.Visible = true;
                    this.txtTotalEmpCargos.Visible = true;
                }

                if (this.countAbonoEmp == 0)
                {
                    this.lblTotalEmpAbonos.Visible = false;
                    this.txtTotalEmpNumAbonos.Visible = false;
                    this.txtTotalEmpAbonos.Visible = false;
                }
                else
                {
                    this.lblTotalEmpAbonos.Visible = true;
                    this.txtTotalEmpNumAbonos.Visible = true;
                    this.txtTotalEmpAbonos.Visible = true;
                    // With no cargo row, the abono controls are moved to Y=0 to take its place;
                    // this method never moves them back for a later group that has cargos.
                    if (this.countCargoEmp == 0)
                    {
                        this.lblTotalEmpAbonos.Location = new PointF(this.lblTotalEmpAbonos.Location.X, 0f);
                        this.txtTotalEmpNumAbonos.Location = new PointF(this.txtTotalEmpNumAbonos.Location.X, 0f);
                        this.txtTotalEmpAbonos.Location = new PointF(this.txtTotalEmpAbonos.Location.X, 0f);

                    }
                }


                // Each string joins one level's amount and count texts as a fingerprint. Inner
                // group footers format before this outer one, so their text boxes still hold the
                // totals of the last inner group.
                string tFecha, tCliente, tDoctoAfecta, tDocumento, tFPago, tConcepto, tPoliza, tCta, tSuc, tEmp;

                tFecha = this.txtTotalFechaAbonos.Text + this.txtTotalFechaCargos.Text + this.txtTotalFechaNumAbonos.Text + this.txtTotalFechaNumCargos.Text;
                tCliente = this.txtTotalClienteAbonos.Text + this.txtTotalClienteCargos.Text + this.txtTotalClienteNumAbonos.Text + this.txtTotalClienteNumCargos.Text;
                tDoctoAfecta = this.txtTotalDoctoAfectaAbonos.Text + this.txtTotalDoctoAfectaCargos.Text + this.txtTotalDoctoAfectaNumAbonos.Text + this.txtTotalDoctoAfectaNumCargos.Text;
                tDocumento = this.txtTotalDocumentoAbonos.Text + this.txtTotalDocumentoCargos.Text + this.txtTotalDocumentoNumAbonos.Text + this.txtTotalDocumentoNumCargos.Text;
                tFPago = this.txtTotalFPagoAbonos.Text + this.txtTotalFPagoCargos.Text + this.txtTotalFPagoNumAbonos.Text + this.txtTotalFPagoNumCargos.Text;
                tConcepto = this.txtTotalConceptoAbonos.Text + this.txtTotalConceptoCargos.Text + this.txtTotalConceptoNumAbonos.Text + this.txtTotalConceptoNumCargos.Text;
                tPoliza = this.txtTotalPolizaAbonos.Text + this.txtTotalPolizaCargos.Text + this.txtTotalPolizaNumAbonos.Text + this.txtTotalPolizaNumCargos.Text;
                tCta = this.txtTotalCtaAbonos.Text + this.txtTotalCtaCargos.Text + this.txtTotalCtaNumAbonos.Text + this.txtTotalCtaNumCargos.Text;
                tSuc = this.txtTotalSucAbonos.Text + this.txtTotalSucCargos.Text + this.txtTotalSucNumAbonos.Text + this.txtTotalSucNumCargos.Text;
                tEmp = this.txtTotalEmpAbonos.Text + this.txtTotalEmpCargos.Text + this.txtTotalEmpNumAbonos.Text + this.txtTotalEmpNumCargos.Text;

                // Checked innermost-first; the first visible inner footer with the same
                // fingerprint hides this one as a repeat. For example, a company with a single
                // sucursal gives tEmp == tSuc, so only the sucursal totals print.
                if (this.groupFooterFecha.Visible && tEmp == tFecha)
                    this.groupFooterEmpresa.Visible = false;
                else if (this.groupFooterDoctoAfecta.Visible && tEmp == tDoctoAfecta)
                    this.groupFooterEmpresa.Visible = false;
                else if (this.groupFooterDocumento.Visible && tEmp == tDocumento)
                    this.groupFooterEmpresa.Visible = false;
                else if (this.groupFooterFPago.Visible && tEmp == tFPago)
                    this.groupFooterEmpresa.Visible = false;
                else if (this.groupFooterConcepto.Visible && tEmp == tConcepto)
                    this.groupFooterEmpresa.Visible = false;
                else if (this.groupFooterPoliza.Visible && tEmp == tPoliza)
                    this.groupFooterEmpresa.Visible = false;
                else if (this.groupFooterCliente.Visible && tEmp == tCliente)
                    this.groupFooterEmpresa.Visible = false;
                else if (this.groupFooterCuenta.Visible && tEmp == tCta)
                    this.groupFooterEmpresa.Visible = false;
                else if (this.groupFooterSucursal.Visible && tEmp == tSuc)
                    this.groupFooterEmpresa.Visible = false;
                else
                    this.groupFooterEmpresa.Visible = true;



                // Part 4 of the selection must parse as a boolean; the page break is only
                // requested when the footer is actually printing.
                if (this.groupFooterEmpresa.Visible && bool.Parse(this.stringSelecion.GetValue(4).ToString()))
                {
                    groupFooterEmpresa.NewPage = NewPage.After;
                }
            }
            else
            {
                this.groupFooterEmpresa.Visible = false;
            }
            // Reset on every format, printed or not, so the next company counts from zero.
            this.countAbonoEmp = 0;
            this.countCargoEmp = 0;

        }

        /// <summary>
        /// Same logic as the empresa footer, one level down: more than one movement and sucursal
        /// grouping on, then duplicate suppression against the inner levels.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            if (this.countAbonoSuc + this.countCargoSuc > 1 && this.mosSuc)
            {
                //Total de Sucursal
                this.lblTotalSuc.Text = "Total Sucursal:";

                this.txtTotalSucNumAbonos.Text = this.countAbonoSuc.ToString();
                this.txtTotalSucNumCargos.Text = this.countCargoSuc.ToString();

                if (this.countCargoSuc == 0)
                {
                    this.lblTotalSucCargos.Visible = false;
                    this.txtTotalSucNumCargos.Visible = false;
                    this.txtTotalSucCargos.Visible = false;
                }
                else
                {
                    this.lblTotalSucCargos.Visible = true;
                    this.txtTotalSucNumCargos.Visible = true;
                    this.txtTotalSucCargos.Visible = true;
                }

                if (countAbonoSuc == 0)
                {
                    this.lblTotalSucAbonos.Visible = false;
                    this.txtTotalSucNumAbonos.Visible = false;
                    this.txtTotalSucAbonos.Visible = false;
                }
                else
                {
                    this.lblTotalSucAbonos.Visible = true;
                    this.txtTotalSucNumAbonos.Visible = true;
                    this.txtTotalSucAbonos.Visible = true;
                    // Moves the abono controls into the empty cargo row; they are not moved back
                    // here.
                    if (countCargoSuc == 0)
                    {
                        this.lblTotalSucAbonos.Location = new PointF(this.lblTotalSucAbonos.Location.X, 0f);
                        this.txtTotalSucNumAbonos.Location = new PointF(this.txtTotalSucNumAbonos.Location.X, 0f);
                        this.txtTotalSucAbonos.Location = new PointF(this.txtTotalSucAbonos.Location.X, 0f);

                    }
                }


                // Fingerprints of the inner footers, filled when those footers formatted for the
                // last inner group.
                string tFecha, tCliente, tDoctoAfecta, tDocumento, tFPago, tConcepto, tPoliza, tCta, tSuc;

                tFecha = this.txtTotalFechaAbonos.Text + this.txtTotalFechaCargos.Text + this.txtTotalFechaNumAbonos.Text + this.txtTotalFechaNumCargos.Text;
                tCliente = this.txtTotalClienteAbonos.Text + this.txtTotalClienteCargos.Text + this.txtTotalClienteNumAbonos.Text + this.txtTotalClienteNumCargos.Text;
                tDoctoAfecta = this.txtTotalDoctoAfectaAbonos.Text + this.txtTotalDoctoAfectaCargos.Text + this.txtTotalDoctoAfectaNumAbonos.Text + this.txtTotalDoctoAfectaNumCargos.Text;
                tDocumento = this.txtTotalDocumentoAbonos.Text + this.txtTotalDocumentoCargos.Text + this.txtTotalDocumentoNumAbonos.Text + this.txtTotalDocumentoNumCargos.Text;
                tFPago = this.txtTotalFPagoAbonos.Text + this.txtTotalFPagoCargos.Text + this.txtTotalFPagoNumAbonos.Text + this.txtTotalFPagoNumCargos.Text;
                tConcepto = this.txtTotalConceptoAbonos.Text + this.txtTotalConceptoCargos.Text + this.txtTotalConceptoNumAbonos.Text + this.txtTotalConceptoNumCargos.Text;
                tPoliza = this.txtTotalPolizaAbonos.Text + this.txtTotalPolizaCargos.Text + this.txtTotalPolizaNumAbonos.Text + this.txtTotalPolizaNumCargos.Text;
                tCta = this.txtTotalCtaAbonos.Text + this.txtTotalCtaCargos.Text + this.txtTotalCtaNumAbonos.Text + this.txtTotalCtaNumCargos.Text;
                tSuc = txtTotalSucAbonos.Text + txtTotalSucCargos.Text + txtTotalSucNumAbonos.Text + txtTotalSucNumCargos.Text;



                // Same innermost-first check as the empresa footer. For the cliente level, the
                // test reads the cliente header's visibility rather than its footer's.
                if (this.groupFooterFecha.Visible && tSuc == tFecha)
                    this.groupFooterSucursal.Visible = false;
                else if (this.groupFooterDoctoAfecta.Visible && tSuc == tDoctoAfecta)
                    this.groupFooterSucursal.Visible = false;
                else if (this.groupFooterDocumento.Visible && tSuc == tDocumento)
                    this.groupFooterSucursal.Visible = false;
                else if (this.groupFooterFPago.Visible && tSuc == tFPago)
                    this.groupFooterSucursal.Visible = false;
                else if (this.groupFooterConcepto.Visible && tSuc == tConcepto)
                    this.groupFooterSucursal.Visible = false;
                else if (this.groupFooterPoliza.Visible && tSuc == tPoliza)
                    this.groupFooterSucursal.Visible = false;
                else if (this.groupHeaderCliente.Visible && tSuc == tCliente)
                    this.groupFooterSucursal.Visible = false;
                else if (this.groupFooterCuenta.Visible && tSuc == tCta)
                    this.groupFooterSucursal.Visible = false;
                else
                    this.groupFooterSucursal.Visible = true;




                // Uses the same part 4 flag as the empresa footer.
                if (this.groupFooterSucursal.Visible && bool.Parse(this.stringSelecion.GetValue(4).ToString()))
                {
                    groupFooterSucursal.NewPage = NewPage.After;
                }
            }
            else
            {
                this.groupFooterSucursal.Visible = false;
            }
            // Counters restart for the next sucursal regardless of which branch ran.
            this.countAbonoSuc = 0;
            this.countCargoSuc = 0;
        }

        /// <summary>
        /// Prints account totals for groups with more than one movement. Otherwise, while account
        /// grouping is on, it keeps a thin empty footer instead of dropping it.
        /// </summary>
        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {
            if (this.countCargoCuen + this.countAbonoCuen > 1 && this.mosCuent)
            {
                //Total Cuenta
                this.lblTotalCta.Text = "Total Cuenta:";
                // Set visible explicitly because the fallback branch below hides the label for
                // single-movement groups.
                this.lblTotalCta.Visible = true;

                this.txtTotalCtaNumAbonos.Text = this.countAbonoCuen.ToString();
                this.txtTotalCtaNumCargos.Text = this.countCargoCuen.ToString();

                if (this.countCargoCuen == 0)
                {
                    this.txtTotalCtaCargos.Visible = false;
                    this.lblTotalCtaCargos.Visible = false;
                    this.txtTotalCtaNumCargos.Visible = false;
                }
                else
                {
                    this.txtTotalCtaCargos.Visible = true;
                    this.lblTotalCtaCargos.Visible = true;
                    this.txtTotalCtaNumCargos.Visible = true;
                }

                // Each side is hidden when its count is zero, as in the other footers.
                if (countAbonoCuen == 0)
                {
                    this.txtTotalCtaAbonos.Visible = false;
                    this.lblTotalCtaAbonos.Visible = false;
                    this.txtTotalCtaNumAbonos.Visible = false;
                }
                else
                {
                    this.txtTotalCtaAbonos.Visible = true;
                    this.lblTotalCtaAbonos.Visible = true;
                    this.txtTotalCtaNumAbonos.Visible = true;
                    // The abono row moves up when there are no cargos; the position is not
                    // restored here.
                    if (countCargoCuen == 0)
                    {
                        this.txtTotalCtaNumAbonos.Location = new PointF(this.txtTotalCtaNumAbonos.Location.X, 0f);
                        this.lblTotalCtaAbonos.Location = new PointF(this.lblTotalCtaAbonos.Location.X, 0f);
                        this.txtTotalCtaAbonos.Location = new PointF(this.txtTotalCtaAbonos.Location.X, 0f);

                    }
                }

                // Fingerprints of the levels nested inside cuenta, used to drop this footer when
                // it repeats one of them.
                string tFecha, tCliente, tDoctoAfecta, tDocumento, tFPago, tConcepto, tPoliza, tCta;

                tFecha = this.txtTotalFechaAbonos.Text + this.txtTotalFechaCargos.Text + this.txtTotalFechaNumAbonos.Text + this.txtTotalFechaNumCargos.Text;
                tCliente = this.txtTotalClienteAbonos.Text + this.txtTotalClienteCargos.Text + this.txtTotalClienteNumAbonos.Text + this.txtTotalClienteNumCargos.Text;
                tDoctoAfecta = this.txtTotalDoctoAfectaAbonos.Text + this.txtTotalDoctoAfectaCargos.Text + this.txtTotalDoctoAfectaNumAbonos.Text + this.txtTotalDoctoAfectaNumCargos.Text;
                tDocumento = this.txtTotalDocumentoAbonos.Text + this.txtTotalDocumentoCargos.Text + this.txtTotalDocumentoNumAbonos.Text + this.txtTotalDocumentoNumCargos.Text;
                tFPago = this.txtTotalFPagoAbonos.Text + this.txtTotalFPagoCargos.Text + this.txtTotalFPagoNumAbonos.Text + this.txtTotalFPagoNumCargos.Text;
                tConcepto = this.txtTotalConceptoAbonos.Text + this.txtTotalConceptoCargos.Text + this.txtTotalConceptoNumAbonos.Text + this.txtTotalConceptoNumCargos.Text;
                tPoliza = this.txtTotalPolizaAbonos.Text + this.txtTotalPolizaCargos.Text + this.txtTotalPolizaNumAbonos.Text + this.txtTotalPolizaNumCargos.Text;
                tCta = this.txtTotalCtaAbonos.Text + this.txtTotalCtaCargos.Text + this.txtTotalCtaNumAbonos.Text + this.txtTotalCtaNumCargos.Text;



                if (this.groupFooterFecha.Visible && tCta == tFecha)
                    this.groupFooterCuenta.Visible = false;
                else if (this.groupFooterDoctoAfecta.Visible && tCta == tDoctoAfecta)
                    this.groupFooterCuenta.Visible = false;
                else if (this.groupFooterDocumento.Visible && tCta == tDocumento)
                    this.groupFooterCuenta.Visible = false;
                else if (this.groupFooterFPago.Visible && tCta == tFPago)
                    this.groupFooterCuenta.Visible = false;
                else if (this.groupFooterConcepto.Visible && tCta == tConcepto)
                    this.groupFooterCuenta.Visible = false;
                else if (this.groupFooterPoliza.Visible && tCta == tPoliza)
                    this.groupFooterCuenta.Visible = false;
                else if (this.groupFooterCliente.Visible && tCta == tCliente)
                    this.groupFooterCuenta.Visible = false;
                else
                    this.groupFooterCuenta.Visible = true;


                // Uses part 3 of the selection, and tests mosCuent rather than the footer's
                // visibility, unlike the empresa and sucursal footers.
                if (mosCuent && bool.Parse(this.stringSelecion.GetValue(3).ToString()))
                {
                    this.groupFooterCuenta.NewPage = NewPage.After;
                }
            }
            else
            {
                // Reached with at most one movement in the account or with account grouping off.
                this.groupFooterCuenta.Visible = false;
                if (this.mosCuent)
                {
                    // With account grouping on, the footer stays as a 0.1-high strip with every
                    // label and total hidden.
                    this.groupFooterCuenta.Visible = true;
                    this.groupFooterCuenta.Height = 0.1f;
                    this.lblTotalCta.Text = "Total Cuenta:";
                    this.lblTotalCta.Visible = false;
                    this.lblTotalCtaCargos.Visible = false;
                    this.txtTotalCtaNumCargos.Visible = false;
                    this.txtTotalCtaCargos.Visible = false;
                    
                    this.lblTotalCtaAbonos.Visible = false;
                    this.txtTotalCtaNumAbonos.Visible = false;
                    this.txtTotalCtaAbonos.Visible = false;
                }
            }
            // Reset so the next account starts counting from zero.
            this.countCargoCuen = 0;
            this.countAbonoCuen = 0;
        }
    }
}
