/*
 * Fills an ActiveReports tabular layout from a list of ProduccionUnitaria rows, grouped by unit
 * (UbicacionProductoTerminadoClave), with designer-bound per-group sums plus month-accumulated
 * totals parsed from a delimited string. FetchData copies that string (TotalesAcumulados of the
 * first row) into totalesAcumulados, and the footer Format handlers split it into '~'-separated
 * records of '|'-separated fields. Each unit footer records the key it printed in
 * unidadesenFechas; the later UnidadesConAcumuladoSinDetalle footer then lists up to two units
 * that appear in the string but were never printed. The section order set in InitializeComponent
 * is what makes the unit footers run before that section. When tipoContenido is 3 and
 * _primerOrdenado is 9, unit grouping and several columns and total boxes are hidden.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Collections.Generic;
using System.Text;
using Microsoft.CSharp.RuntimeBinder;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Web.Security;
using SuperADMINISTRADOR.Core;
using ClosedXML.Excel;
using SuperADMINISTRADOR.Web;


namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptProduccionUnitariaDetalleTabular.
    /// </summary>
    public class rptProduccionUnitariaDetalleTabular : ActiveReport
    {

        #region Declaración de Variables
        /// Se recibirán los Parámetros que pueden ser extraidos del SessionRF
        private string _extraParams = string.Empty;
        /// 1 Reporte Detallado por Periodos 2 Totalizado por FAmilias de Articulos
        int tipoContenido = 0;
        /// Este parámetro sirve para identfificar el primer ordenador y realizar las funciones según los diferentes tipos de reportes en las familias de Artìculos
        int _primerOrdenado = 0;
        /// Obtener los Detalles de los Consumos
        string cantidadDetalleS = string.Empty;
        /// totales acumulados del MEs
        string totalesAcumulados = string.Empty;
        /// validando unidades en rangos de fechas
        List<string> unidadesenFechas = new List<string>();
        #endregion




        /// <summary>
        /// Reads the report mode from the string array: element 1 goes to tipoContenido and element
        /// 2 to _primerOrdenado, and element 0 is not read here. int.Parse throws if either element
        /// is not an integer, and GetValue throws if the array has fewer than three elements.
        /// InitializeComponent must run first, because the event handlers that use these two values
        /// are wired there.
        /// </summary>
        public rptProduccionUnitariaDetalleTabular(string[] ParametrosExtras, NHibernate.ISession db, int IdEmpresa)
        {
            InitializeComponent();
            // Together with _primerOrdenado, this value picks the reduced layout: only the pair
            // (3, 9) hides the unit grouping and extra columns in the handlers below.
            tipoContenido = int.Parse(ParametrosExtras.GetValue(1).ToString());
            _primerOrdenado = int.Parse(ParametrosExtras.GetValue(2).ToString());
        }

        #region Events

        #region Formatos
        private void groupHeader1_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs when the report-wide footer is laid out. It fills the "Acumulado Total del Mes" row
        /// from the first record of totalesAcumulados. If that string is empty, the boxes keep the
        /// null Text set by the designer.
        /// </summary>
        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {

            // totalesAcumulados is set only in FetchData when the data source has at least one
            // row, so an empty list leaves it empty and this block is skipped.
            if (!string.IsNullOrEmpty(totalesAcumulados))
            { 
                string allDataPeriodo = totalesAcumulados;
                string[] detalleConsumoConformato = allDataPeriodo.Split('~');
                // Only the first '~' record is used for the global month row. For example, with
                // "5|1|1|1|1|1|1|1|1|a|b|U1|N1~7|...", the record "5|1|...|N1" is taken.
                string valoresString = detalleConsumoConformato.GetValue(0).ToString();
                //  validar sí hay valores y mostrar el detalle
                string[] valoresConsumo;
                // validar si hay más de un registro para poder agruparlos
                valoresConsumo = valoresString.Split('|');
                    // Field 0 goes under the Cantidad column and fields 1 to 8 go under
                    // Componente1 to Componente8, matched by Left position. The record needs at
                    // least nine fields, or GetValue throws.
                    txtAcumMesCantidad.Text = valoresConsumo.GetValue(0).ToString();
                    txtAcumMesComponente1.Text = valoresConsumo.GetValue(1).ToString();
                    txtAcumMesComponente2.Text = valoresConsumo.GetValue(2).ToString();
                    txtAcumMesComponente3.Text = valoresConsumo.GetValue(3).ToString();
                    txtAcumMesComponente4.Text = valoresConsumo.GetValue(4).ToString();
                    txtAcumMesComponente5.Text = valoresConsumo.GetValue(5).ToString();
                    txtAcumMesComponente6.Text = valoresConsumo.GetValue(6).ToString();
                    txtAcumMesComponente7.Text = valoresConsumo.GetValue(7).ToString();
                    txtAcumMesComponente8.Text = valoresConsumo.GetValue(8).ToString();

            }
            /*
             * aquí definimos si se muestra el encabezado de Unidad por Ubicación, o se oculta el grouping
             */
            if (tipoContenido == 3 && _primerOrdenado == 9)
            {
                // Repeats the mode (3, 9) hiding from FetchData. With no DataField, the unit group
                // no longer breaks on the unit key, so all detail rows fall under one group.
                this.groupHeaderUbicacionUnidad.DataField = "";
                this.groupHeaderUbicacionUnidad.Visible = false;
                this.groupFooterUbicacionUnidad.Visible = false;
            }
            
        }

        private void detail_BeforePrint(object sender, EventArgs e)
        {
 
        }
        #endregion Formatos

        #region General
        /// <summary>
        /// Fires for each fetched record. The DataSource must be an
        /// IList&lt;ProduccionUnitaria&gt;, or the cast throws InvalidCastException.
        /// </summary>
        private void rptProduccionUnitariaDetalleTabular_FetchData(object sender, FetchEventArgs eArgs)
        {
            if (((IList<ProduccionUnitaria>)((ActiveReport)sender).DataSource).Count > 0)
            {
                // The row is read through dynamic, so TotalesAcumulados is bound at run time. Only
                // element 0 is read, so each fetch stores the same first-row string.
                dynamic globalData = ((IList<ProduccionUnitaria>)((ActiveReport)sender).DataSource)[0];
                this.totalesAcumulados = globalData.TotalesAcumulados;
            }

            /*
             * aquí definimos si se muestra el encabezado de Unidad por Ubicación, o se oculta el grouping
             */
            if (tipoContenido == 3 && _primerOrdenado == 9)
            {
                // In mode (3, 9), this removes the unit grouping, hides the month-total label and
                // its nine value boxes, and hides the Fecha, Folio, invoice serie/folio and
                // production-order serie/folio detail columns. It sets Visible on the detail boxes
                // and does not resize their columns.
                this.groupHeaderUbicacionUnidad.DataField = "";
                this.groupHeaderUbicacionUnidad.Visible = false;
                this.groupFooterUbicacionUnidad.Visible = false;
                this.txtAcumuladoMesTotal.Visible = false;
                this.txtAcumMesCantidad.Visible = false;
                this.txtAcumMesComponente1.Visible = false;
                this.txtAcumMesComponente2.Visible = false;
                this.txtAcumMesComponente3.Visible = false;
                this.txtAcumMesComponente4.Visible = false;
                this.txtAcumMesComponente5.Visible = false;
                this.txtAcumMesComponente6.Visible = false;
                this.txtAcumMesComponente7.Visible = false;
                this.txtAcumMesComponente8.Visible = false;
                this.textBox1.Visible = false;
                this.textBox2.Visible = false;
                this.textBox34.Visible = false;
                this.textBox35.Visible = false;
                this.textBox30.Visible = false;
                this.textBox33.Visible = false;
                
            }
            
        }


        #endregion

        #region Detalle CurvaC
        /// <summary>
        /// Runs once per unit group footer and fills the "Acumulado Mes por Unidad" row with the
        /// record whose field 11 equals the unit key shown in txtClaveUnidadAcum. That box is bound
        /// to UbicacionProductoTerminado.Clave, so it holds the current group's key.
        /// </summary>
        private void groupFooterUbicacionUnidad_Format(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(totalesAcumulados))
            { 
                // Two empty strings are the starting value. They are replaced only when a record
                // matches the key.
                string[] valoresConsumo = new[] { "", "" };
                string allDataPeriodo = totalesAcumulados;
                // Example: with "5|1|1|1|1|1|1|1|1|a|b|U1|N1~7|2|2|2|2|2|2|2|2|a|b|U2|N2" and
                // footer key U1, the first record matches. Its fields "5","1",... are written, and
                // "U1" is added to unidadesenFechas.
                string[] arrayDetLlegadas = allDataPeriodo.Split('~');
                string itemalreves_;
                foreach (string item_ in arrayDetLlegadas)
                {
                    itemalreves_ = string.Empty;
                    if (!string.IsNullOrEmpty(item_))
                        itemalreves_ = item_.Split('|')[11];
                    if (itemalreves_ == txtClaveUnidadAcum.Text)
                    {
                        valoresConsumo = item_.Split('|');
                        // The key is recorded so that UnidadesConAcumuladoSinDetalle does not list
                        // this unit again. The break stops at the first match, so later records
                        // with the same key are ignored here.
                        unidadesenFechas.Add(item_.Split('|')[11]);
                        break;
                    }
                }
                // aquí desglozamos los valores separados por el signo de operación
                this.txtAcumMesCantidadUnidad.Text = valoresConsumo.GetValue(0).ToString();
                this.txtAcumMesUnidadComp1.Text = valoresConsumo.GetValue(1).ToString();
                this.txtAcumMesUnidadComp2.Text = valoresConsumo.GetValue(2).ToString();
                this.txtAcumMesUnidadComp3.Text = valoresConsumo.GetValue(3).ToString();
                this.txtAcumMesUnidadComp4.Text = valoresConsumo.GetValue(4).ToString();
                this.txtAcumMesUnidadComp5.Text = valoresConsumo.GetValue(5).ToString();
                this.txtAcumMesUnidadComp6.Text = valoresConsumo.GetValue(6).ToString();
                this.txtAcumMesUnidadComp7.Text = valoresConsumo.GetValue(7).ToString();
                this.txtAcumMesUnidadComp8.Text = valoresConsumo.GetValue(8).ToString();
            }

        }
        #endregion Detalle CurvaC


        /// <summary>
        /// Runs after the unit footers, as set by the section order. It scans every record and
        /// shows up to two units whose key is non-empty and absent from unidadesenFechas, meaning
        /// units with month totals but no detail rows printed. Continuing the earlier example, U2
        /// was never printed, so it fills the first spare row with "U2", "N2", "7" and the "2"
        /// values.
        /// </summary>
        private void UnidadesConAcumuladoSinDetalle_Format(object sender, EventArgs e)
        {
            // Counts the unprinted units found so far. Its value selects which prepared row, 2 or
            // 3, receives the record.
            int numeroTotalesenEncabezado = 0;
            if (!string.IsNullOrEmpty(totalesAcumulados))
            { 
                string[] ValoresUnidadConsumos = new[] { "", "" };
                string allDataPeriodo = totalesAcumulados;
                string[] arrayDetLlegadas = allDataPeriodo.Split('~');
                string CountValoresBase = string.Empty;
                foreach (string item_ in arrayDetLlegadas)
                {
                    CountValoresBase = string.Empty;
                    if (!string.IsNullOrEmpty(item_))
                        CountValoresBase = item_.Split('|')[11];

                    // The IsNullOrEmpty check skips blank records, whose key stays empty. IndexOf
                    // does an exact string match against keys added by
                    // groupFooterUbicacionUnidad_Format.
                    if (unidadesenFechas.IndexOf(CountValoresBase) < 0 && !string.IsNullOrEmpty(CountValoresBase))
                    {
                        ValoresUnidadConsumos = item_.Split('|');
                        numeroTotalesenEncabezado = numeroTotalesenEncabezado + 1;
                        // Only counts 1 and 2 have boxes. From the third unprinted unit on, the
                        // counter still rises but no case matches, so those units are not shown.
                        switch (numeroTotalesenEncabezado)
                        {
                            // First unprinted unit: makes the row-2 controls visible, which the
                            // designer creates hidden, and sets the header height to 0.219. Field
                            // 11 is the key, field 12 the name, field 0 the quantity and fields 1
                            // to 8 the components. The record needs at least thirteen fields.
                            case 1:
                                {
                                    // Cuando sólo sea 1 de coincidencia.
                                    this.groupHeaderUnidadesConAcumuladoSinDetalle.Height = 0.219f;
                                    txtEtiquetaUnidad2.Visible = true;
                                    txtEtiquetaAcumUnidad2.Visible = true;
                                    txtClaveUnidadAcum2.Visible = true;
                                    txtNombreUnidadAcum2.Visible = true;
                                    this.txtAcumMesCantidadUnidad2.Visible = true;
                                    this.txtAcumMesUnidadComp21.Visible = true;
                                    this.txtAcumMesUnidadComp22.Visible = true;
                                    this.txtAcumMesUnidadComp23.Visible = true;
                                    this.txtAcumMesUnidadComp24.Visible = true;
                                    this.txtAcumMesUnidadComp25.Visible = true;
                                    this.txtAcumMesUnidadComp26.Visible = true;
                                    this.txtAcumMesUnidadComp27.Visible = true;
                                    this.txtAcumMesUnidadComp28.Visible = true;
                                    this.groupHeaderUnidadesConAcumuladoSinDetalle.Height = 0.219f;
                                    txtClaveUnidadAcum2.Text = ValoresUnidadConsumos.GetValue(11).ToString();
                                    txtNombreUnidadAcum2.Text = ValoresUnidadConsumos.GetValue(12).ToString();
                                    this.txtAcumMesCantidadUnidad2.Text = ValoresUnidadConsumos.GetValue(0).ToString();
                                    this.txtAcumMesUnidadComp21.Text = ValoresUnidadConsumos.GetValue(1).ToString();
                                    this.txtAcumMesUnidadComp22.Text = ValoresUnidadConsumos.GetValue(2).ToString();
                                    this.txtAcumMesUnidadComp23.Text = ValoresUnidadConsumos.GetValue(3).ToString();
                                    this.txtAcumMesUnidadComp24.Text = ValoresUnidadConsumos.GetValue(4).ToString();
                                    this.txtAcumMesUnidadComp25.Text = ValoresUnidadConsumos.GetValue(5).ToString();
                                    this.txtAcumMesUnidadComp26.Text = ValoresUnidadConsumos.GetValue(6).ToString();
                                    this.txtAcumMesUnidadComp27.Text = ValoresUnidadConsumos.GetValue(7).ToString();
                                    this.txtAcumMesUnidadComp28.Text = ValoresUnidadConsumos.GetValue(8).ToString();
                                } break;
                            // Second unprinted unit: makes the row-3 controls visible, which sit
                            // at Top 0.186 under row 2, and raises the header height to 0.48 so
                            // both rows fit.
                            case 2:
                                {
                                    // Cuando sólo sea 2 de coincidencia.
                                    this.groupHeaderUnidadesConAcumuladoSinDetalle.Height = 0.48f;
                                    txtEtiquetaUnidad3.Visible = true;
                                    txtEtiquetaAcumUnidad3.Visible = true;
                                    txtClaveUnidadAcum3.Visible = true;
                                    txtNombreUnidadAcum3.Visible = true;
                                    this.txtAcumMesCantidadUnidad3.Visible = true;
                                    this.txtAcumMesUnidadComp31.Visible = true;
                                    this.txtAcumMesUnidadComp32.Visible = true;
                                    this.txtAcumMesUnidadComp33.Visible = true;
                                    this.txtAcumMesUnidadComp34.Visible = true;
                                    this.txtAcumMesUnidadComp35.Visible = true;
                                    this.txtAcumMesUnidadComp36.Visible = true;
                                    this.txtAcumMesUnidadComp37.Visible = true;
                                    this.txtAcumMesUnidadComp38.Visible = true;
                                    txtClaveUnidadAcum3.Text = ValoresUnidadConsumos.GetValue(11).ToString();
                                    txtNombreUnidadAcum3.Text = ValoresUnidadConsumos.GetValue(12).ToString();
                                    this.txtAcumMesCantidadUnidad3.Text = ValoresUnidadConsumos.GetValue(0).ToString();
                                    this.txtAcumMesUnidadComp31.Text = ValoresUnidadConsumos.GetValue(1).ToString();
                                    this.txtAcumMesUnidadComp32.Text = ValoresUnidadConsumos.GetValue(2).ToString();
                                    this.txtAcumMesUnidadComp33.Text = ValoresUnidadConsumos.GetValue(3).ToString();
                                    this.txtAcumMesUnidadComp34.Text = ValoresUnidadConsumos.GetValue(4).ToString();
                                    this.txtAcumMesUnidadComp35.Text = ValoresUnidadConsumos.GetValue(5).ToString();
                                    this.txtAcumMesUnidadComp36.Text = ValoresUnidadConsumos.GetValue(6).ToString();
                                    this.txtAcumMesUnidadComp37.Text = ValoresUnidadConsumos.GetValue(7).ToString();
                                    this.txtAcumMesUnidadComp38.Text = ValoresUnidadConsumos.GetValue(8).ToString();
                                }
                                break;
                        }
                    }
                    

                }

            }
        }
        #endregion Events

        #region Initialize

        /// <summary>
        /// Releases no resources of its own. The report's disposal is left to ActiveReport.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupHeaderEtiquetas;
        private GroupFooter groupFooterEtiquetas;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox30;
        private TextBox textBox33;
        private TextBox textBox34;
        private TextBox textBox35;
        private TextBox textBox36;
        private TextBox textBox37;
        private TextBox textBox13;
        private TextBox textBox6;
        private TextBox textBox31;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox8;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox textBox21;
        private TextBox textBox22;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;
        private TextBox textBox27;
        private TextBox textBox28;
        private TextBox textBox29;
        private TextBox textBox40;
        private TextBox textBox39;
        /// <summary>
        /// Groups detail rows by UbicacionProductoTerminadoClave. The mode (3, 9) handlers clear
        /// this DataField to collapse the grouping.
        /// </summary>
        private GroupHeader groupHeaderUbicacionUnidad;
        /// <summary>
        /// Shows per-unit running sums and a record count over groupHeaderUbicacionUnidad, then the
        /// month row filled by groupFooterUbicacionUnidad_Format.
        /// </summary>
        private GroupFooter groupFooterUbicacionUnidad;
        private TextBox textBox41;
        private TextBox textBox42;
        private TextBox textBox43;
        private TextBox textBox46;
        private TextBox textBox44;
        private TextBox textBox45;
        private TextBox txtClaveUnidadAcum2;
        private TextBox txtEtiquetaUnidad2;
        private TextBox textBox49;
        private TextBox textBox50;
        private TextBox textBox51;
        private TextBox textBox52;
        private TextBox textBox53;
        private TextBox textBox54;
        private TextBox textBox55;
        private TextBox textBox56;
        private TextBox textBox58;
        private TextBox textBox59;
        private TextBox textBox60;
        private TextBox textBox61;
        private TextBox textBox62;
        private TextBox textBox63;
        private TextBox textBox64;
        private TextBox textBox65;
        private TextBox textBox66;
        private TextBox textBox57;
        private TextBox textBox38;
        private TextBox textBox32;
        private TextBox textBox68;
        private TextBox textBox67;
        private TextBox textBox69;
        private TextBox textBox70;
        /// <summary>
        /// Static "Acumulado Total del Mes" caption. It is hidden together with its value boxes in
        /// mode (3, 9).
        /// </summary>
        private TextBox txtAcumuladoMesTotal;
        private TextBox txtAcumMesComponente7;
        private TextBox txtAcumMesCantidad;
        private TextBox txtAcumMesComponente1;
        private TextBox txtAcumMesComponente2;
        private TextBox txtAcumMesComponente3;
        private TextBox txtAcumMesComponente4;
        private TextBox txtAcumMesComponente5;
        private TextBox txtAcumMesComponente6;
        private TextBox txtAcumMesComponente8;
        private TextBox textBox73;
        private TextBox txtAcumMesUnidadComp7;
        private TextBox txtAcumMesCantidadUnidad;
        private TextBox txtAcumMesUnidadComp1;
        private TextBox txtAcumMesUnidadComp2;
        private TextBox txtAcumMesUnidadComp3;
        private TextBox txtAcumMesUnidadComp4;
        private TextBox txtAcumMesUnidadComp5;
        private TextBox txtAcumMesUnidadComp6;
        private TextBox txtAcumMesUnidadComp8;
        private TextBox txtEtiquetaAcumUnidad2;
        private TextBox txtAcumMesUnidadComp27;
        private TextBox txtAcumMesCantidadUnidad2;
        private TextBox txtAcumMesUnidadComp21;
        private TextBox txtAcumMesUnidadComp22;
        private TextBox txtAcumMesUnidadComp23;
        private TextBox txtAcumMesUnidadComp24;
        private TextBox txtAcumMesUnidadComp25;
        private TextBox txtAcumMesUnidadComp26;
        private TextBox txtAcumMesUnidadComp28;
        private TextBox txtEtiquetaAcumUnidad3;
        private TextBox txtAcumMesUnidadComp37;
        private TextBox txtAcumMesCantidadUnidad3;
        private TextBox txtAcumMesUnidadComp31;
        private TextBox txtAcumMesUnidadComp32;
        private TextBox txtAcumMesUnidadComp33;
        private TextBox txtAcumMesUnidadComp34;
        private TextBox txtAcumMesUnidadComp35;
        private TextBox txtAcumMesUnidadComp36;
        private TextBox txtAcumMesUnidadComp38;
        private TextBox txtEtiquetaUnidad3;
        private TextBox txtClaveUnidadAcum3;
        private TextBox textBox95;
        /// <summary>
        /// Bound to the unit key. Its Text at footer format time is the value that
        /// groupFooterUbicacionUnidad_Format compares against field 11.
        /// </summary>
        private TextBox txtClaveUnidadAcum;
        /// <summary>
        /// Has no controls and a designer height of 0. Only UnidadesConAcumuladoSinDetalle_Format
        /// changes its Height.
        /// </summary>
        private GroupHeader groupHeaderUnidadesConAcumuladoSinDetalle;
        /// <summary>
        /// Holds the two prepared rows (suffixes 2 and 3) for units with month totals but no
        /// printed detail. All of its controls start hidden.
        /// </summary>
        private GroupFooter UnidadesConAcumuladoSinDetalle;
        private TextBox txtNombreUnidadAcum2;
        private TextBox txtNombreUnidadAcum3;
        private TextBox textBox47;
        private TextBox textBox48;
        private TextBox textBox75;
        private TextBox textBox72;
        private TextBox textBox76;
        private TextBox textBox77;
        #region Active Reports Designer generated code
        /// <summary>
        /// Builds all controls and sets their bindings and positions. It adds sections in this
        /// order: page header, label header, spare-units header, unit header, detail, unit footer,
        /// spare-units footer, label footer, page footer. That order makes the unit footers format
        /// before UnidadesConAcumuladoSinDetalle. Summary boxes sum Cantidad and Componente1 to
        /// Componente8 over groupHeaderEtiquetas or groupHeaderUbicacionUnidad, and textBox72 and
        /// textBox77 count records. It also wires the Format, BeforePrint and FetchData handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptProduccionUnitariaDetalleTabular));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox69 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox70 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.textBox64 = new DataDynamics.ActiveReports.TextBox();
            this.textBox65 = new DataDynamics.ActiveReports.TextBox();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.textBox68 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumuladoMesTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesComponente7 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesComponente1 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesComponente2 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesComponente3 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesComponente4 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesComponente5 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesComponente6 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesComponente8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox75 = new DataDynamics.ActiveReports.TextBox();
            this.textBox72 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderUbicacionUnidad = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterUbicacionUnidad = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox67 = new DataDynamics.ActiveReports.TextBox();
            this.textBox73 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp7 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesCantidadUnidad = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp1 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp2 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp3 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp4 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp5 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp6 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox95 = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveUnidadAcum = new DataDynamics.ActiveReports.TextBox();
            this.textBox76 = new DataDynamics.ActiveReports.TextBox();
            this.textBox77 = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveUnidadAcum2 = new DataDynamics.ActiveReports.TextBox();
            this.txtEtiquetaUnidad2 = new DataDynamics.ActiveReports.TextBox();
            this.txtEtiquetaAcumUnidad2 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp27 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesCantidadUnidad2 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp21 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp22 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp23 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp24 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp25 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp26 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp28 = new DataDynamics.ActiveReports.TextBox();
            this.txtEtiquetaAcumUnidad3 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp37 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesCantidadUnidad3 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp31 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp32 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp33 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp34 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp35 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp36 = new DataDynamics.ActiveReports.TextBox();
            this.txtAcumMesUnidadComp38 = new DataDynamics.ActiveReports.TextBox();
            this.txtEtiquetaUnidad3 = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveUnidadAcum3 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderUnidadesConAcumuladoSinDetalle = new DataDynamics.ActiveReports.GroupHeader();
            this.UnidadesConAcumuladoSinDetalle = new DataDynamics.ActiveReports.GroupFooter();
            this.txtNombreUnidadAcum2 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreUnidadAcum3 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumuladoMesTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesCantidadUnidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveUnidadAcum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveUnidadAcum2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaUnidad2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaAcumUnidad2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesCantidadUnidad2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaAcumUnidad3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesCantidadUnidad3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaUnidad3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveUnidadAcum3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreUnidadAcum2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreUnidadAcum3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox9,
            this.textBox10,
            this.textBox14,
            this.textBox15,
            this.textBox30,
            this.textBox33,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.textBox37,
            this.textBox40,
            this.textBox46,
            this.textBox38,
            this.textBox69,
            this.textBox47});
            this.detail.Height = 0.169F;
            this.detail.Name = "detail";
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.DataField = "Fecha";
            this.textBox1.Height = 0.169F;
            this.textBox1.Left = 1.421085E-14F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none; text" +
                "-justify: auto; ddo-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = -1.490116E-08F;
            this.textBox1.Width = 0.6779999F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "Folio";
            this.textBox2.Height = 0.169F;
            this.textBox2.Left = 0.678F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none; te" +
                "xt-justify: auto; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = -1.490116E-08F;
            this.textBox2.Width = 0.3540002F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "Componente4";
            this.textBox3.Height = 0.169F;
            this.textBox3.Left = 7.639001F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = -1.490116E-08F;
            this.textBox3.Width = 0.575F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "Componente1";
            this.textBox4.Height = 0.169F;
            this.textBox4.Left = 6.058F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 8.881784E-16F;
            this.textBox4.Width = 0.4949999F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "Bomba";
            this.textBox5.Height = 0.169F;
            this.textBox5.Left = 5.108F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 7pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.1989989F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "Componente2";
            this.textBox9.Height = 0.169F;
            this.textBox9.Left = 6.586F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = -1.490116E-08F;
            this.textBox9.Width = 0.4530005F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "Componente6";
            this.textBox10.Height = 0.169F;
            this.textBox10.Left = 8.840992F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = -1.490116E-08F;
            this.textBox10.Width = 0.57F;
            // 
            // textBox14
            // 
            this.textBox14.CanGrow = false;
            this.textBox14.DataField = "ArticuloServicio.Nombre";
            this.textBox14.Height = 0.169F;
            this.textBox14.Left = 3.142F;
            this.textBox14.MultiLine = false;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-size: 7pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = -1.490116E-08F;
            this.textBox14.Width = 1.432001F;
            // 
            // textBox15
            // 
            this.textBox15.CanGrow = false;
            this.textBox15.DataField = "ArticuloServicio.Clave";
            this.textBox15.Height = 0.169F;
            this.textBox15.Left = 2.528001F;
            this.textBox15.MultiLine = false;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-size: 7pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = -1.490116E-08F;
            this.textBox15.Width = 0.571999F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "SerieOrdendeProduccion";
            this.textBox30.Height = 0.169F;
            this.textBox30.Left = 1.78F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none; te" +
                "xt-justify: auto; ddo-char-set: 1";
            this.textBox30.Text = null;
            this.textBox30.Top = -1.490116E-08F;
            this.textBox30.Width = 0.3520002F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "FolioOrdendeProduccion";
            this.textBox33.Height = 0.169F;
            this.textBox33.Left = 2.132F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-size: 7pt; font-weight: normal; text-align: center; text-decoration: none; t" +
                "ext-justify: auto; ddo-char-set: 1";
            this.textBox33.Text = null;
            this.textBox33.Top = -1.490116E-08F;
            this.textBox33.Width = 0.3960001F;
            // 
            // textBox34
            // 
            this.textBox34.DataField = "SerieComprobanteGenera";
            this.textBox34.Height = 0.169F;
            this.textBox34.Left = 1.032F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none; te" +
                "xt-justify: auto; ddo-char-set: 1";
            this.textBox34.Text = null;
            this.textBox34.Top = -1.490116E-08F;
            this.textBox34.Width = 0.3520002F;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "FolioComprobanteGenera";
            this.textBox35.Height = 0.169F;
            this.textBox35.Left = 1.384F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-size: 7pt; font-weight: normal; text-align: center; text-decoration: none; t" +
                "ext-justify: auto; ddo-char-set: 1";
            this.textBox35.Text = null;
            this.textBox35.Top = -1.490116E-08F;
            this.textBox35.Width = 0.3960001F;
            // 
            // textBox36
            // 
            this.textBox36.DataField = "Componente3";
            this.textBox36.Height = 0.169F;
            this.textBox36.Left = 7.062001F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.textBox36.Text = null;
            this.textBox36.Top = -1.490116E-08F;
            this.textBox36.Width = 0.57F;
            // 
            // textBox37
            // 
            this.textBox37.DataField = "Componente5";
            this.textBox37.Height = 0.169F;
            this.textBox37.Left = 8.247992F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.textBox37.Text = null;
            this.textBox37.Top = -1.490116E-08F;
            this.textBox37.Width = 0.57F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "Componente7";
            this.textBox40.Height = 0.169F;
            this.textBox40.Left = 9.432F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = -1.490116E-08F;
            this.textBox40.Width = 0.57F;
            // 
            // textBox46
            // 
            this.textBox46.DataField = "Cantidad";
            this.textBox46.Height = 0.169F;
            this.textBox46.Left = 5.459F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.textBox46.Text = null;
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.5499997F;
            // 
            // textBox38
            // 
            this.textBox38.DataField = "Componente8";
            this.textBox38.Height = 0.169F;
            this.textBox38.Left = 10.034F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-size: 7pt; font-weight: normal; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.textBox38.Text = null;
            this.textBox38.Top = -1.490116E-08F;
            this.textBox38.Width = 0.4869941F;
            // 
            // textBox69
            // 
            this.textBox69.DataField = "EstaAplicada";
            this.textBox69.Height = 0.169F;
            this.textBox69.Left = 4.596F;
            this.textBox69.Name = "textBox69";
            this.textBox69.Style = "font-size: 7pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox69.Text = null;
            this.textBox69.Top = -1.490116E-08F;
            this.textBox69.Width = 0.1989989F;
            // 
            // textBox47
            // 
            this.textBox47.DataField = "EstaCancelada";
            this.textBox47.Height = 0.169F;
            this.textBox47.Left = 4.849F;
            this.textBox47.Name = "textBox47";
            this.textBox47.Style = "font-size: 7pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox47.Text = null;
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.2090001F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeaderEtiquetas
            // 
            this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox13,
            this.textBox6,
            this.textBox31,
            this.textBox11,
            this.textBox12,
            this.textBox8,
            this.textBox16,
            this.textBox17,
            this.textBox18,
            this.textBox19,
            this.textBox20,
            this.textBox21,
            this.textBox22,
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox27,
            this.textBox28,
            this.textBox29,
            this.textBox39,
            this.textBox44,
            this.textBox45,
            this.textBox32,
            this.textBox70,
            this.textBox48});
            this.groupHeaderEtiquetas.Height = 0.3963333F;
            this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
            this.groupHeaderEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.169F;
            this.textBox13.Left = 0F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline" +
                "; text-justify: auto; ddo-char-set: 1";
            this.textBox13.Text = "Produccion";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 1.032F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.169F;
            this.textBox6.Left = 6.058F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.textBox6.Text = "Materias Primas ( Agregados )";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 4.463F;
            // 
            // textBox31
            // 
            this.textBox31.Height = 0.169F;
            this.textBox31.Left = 1.032F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline" +
                "; text-justify: auto; ddo-char-set: 1";
            this.textBox31.Text = "Factura";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.748F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.169F;
            this.textBox11.Left = 1.78F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline" +
                "; text-justify: auto; ddo-char-set: 1";
            this.textBox11.Text = "Orden Prod.";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.7480001F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.169F;
            this.textBox12.Left = 2.528F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.textBox12.Text = "Producto Terminado";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 2.046F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.169F;
            this.textBox8.Left = 0.678F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline;" +
                " text-justify: auto; ddo-char-set: 1";
            this.textBox8.Text = "Folio";
            this.textBox8.Top = 0.169F;
            this.textBox8.Width = 0.3540002F;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.169F;
            this.textBox16.Left = 7.639001F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.textBox16.Text = "Agua";
            this.textBox16.Top = 0.169F;
            this.textBox16.Width = 0.575F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.169F;
            this.textBox17.Left = 9.432F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.textBox17.Text = "Grava 1 1/2";
            this.textBox17.Top = 0.169F;
            this.textBox17.Width = 0.57F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.169F;
            this.textBox18.Left = 5.108F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-size: 7pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = "Bo";
            this.textBox18.Top = 0.169F;
            this.textBox18.Width = 0.1989989F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.169F;
            this.textBox19.Left = 6.586F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.textBox19.Text = "Arena";
            this.textBox19.Top = 0.169F;
            this.textBox19.Width = 0.4530005F;
            // 
            // textBox20
            // 
            this.textBox20.Height = 0.169F;
            this.textBox20.Left = 8.840992F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.textBox20.Text = "Fibra";
            this.textBox20.Top = 0.169F;
            this.textBox20.Width = 0.57F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.169F;
            this.textBox21.Left = 3.142F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-size: 7pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = "Nombre";
            this.textBox21.Top = 0.169F;
            this.textBox21.Width = 1.432001F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.169F;
            this.textBox22.Left = 1.192093E-07F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline; " +
                "text-justify: auto; ddo-char-set: 1";
            this.textBox22.Text = "Fecha";
            this.textBox22.Top = 0.169F;
            this.textBox22.Width = 0.6779999F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.169F;
            this.textBox23.Left = 2.528F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-size: 7pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = "Artículo";
            this.textBox23.Top = 0.169F;
            this.textBox23.Width = 0.572F;
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.169F;
            this.textBox24.Left = 1.78F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline;" +
                " text-justify: auto; ddo-char-set: 1";
            this.textBox24.Text = "Serie";
            this.textBox24.Top = 0.169F;
            this.textBox24.Width = 0.3520002F;
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.169F;
            this.textBox25.Left = 2.132F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline" +
                "; text-justify: auto; ddo-char-set: 1";
            this.textBox25.Text = "Folio";
            this.textBox25.Top = 0.169F;
            this.textBox25.Width = 0.3960001F;
            // 
            // textBox26
            // 
            this.textBox26.Height = 0.169F;
            this.textBox26.Left = 1.032F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline;" +
                " text-justify: auto; ddo-char-set: 1";
            this.textBox26.Text = "Serie";
            this.textBox26.Top = 0.169F;
            this.textBox26.Width = 0.3520002F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.169F;
            this.textBox27.Left = 1.384F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: underline" +
                "; text-justify: auto; ddo-char-set: 1";
            this.textBox27.Text = "Folio";
            this.textBox27.Top = 0.169F;
            this.textBox27.Width = 0.3960001F;
            // 
            // textBox28
            // 
            this.textBox28.Height = 0.169F;
            this.textBox28.Left = 7.062001F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.textBox28.Text = "Grava";
            this.textBox28.Top = 0.169F;
            this.textBox28.Width = 0.57F;
            // 
            // textBox29
            // 
            this.textBox29.Height = 0.169F;
            this.textBox29.Left = 8.247992F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.textBox29.Text = "Aditivo";
            this.textBox29.Top = 0.169F;
            this.textBox29.Width = 0.57F;
            // 
            // textBox39
            // 
            this.textBox39.Height = 0.169F;
            this.textBox39.Left = 6.058F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.textBox39.Text = "Ceme Gra";
            this.textBox39.Top = 0.169F;
            this.textBox39.Width = 0.4949999F;
            // 
            // textBox44
            // 
            this.textBox44.Height = 0.169F;
            this.textBox44.Left = 5.459F;
            this.textBox44.Name = "textBox44";
            this.textBox44.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.textBox44.Text = "Cantidad";
            this.textBox44.Top = 1.490116E-08F;
            this.textBox44.Width = 0.5499997F;
            // 
            // textBox45
            // 
            this.textBox45.Height = 0.169F;
            this.textBox45.Left = 5.459F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.textBox45.Text = "Producida";
            this.textBox45.Top = 0.169F;
            this.textBox45.Width = 0.5499997F;
            // 
            // textBox32
            // 
            this.textBox32.Height = 0.169F;
            this.textBox32.Left = 10.034F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.textBox32.Text = "Otros";
            this.textBox32.Top = 0.169F;
            this.textBox32.Width = 0.4869941F;
            // 
            // textBox70
            // 
            this.textBox70.Height = 0.169F;
            this.textBox70.Left = 4.596F;
            this.textBox70.Name = "textBox70";
            this.textBox70.Style = "font-size: 7pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox70.Text = "Apl";
            this.textBox70.Top = 0.169F;
            this.textBox70.Width = 0.1989989F;
            // 
            // textBox48
            // 
            this.textBox48.Height = 0.169F;
            this.textBox48.Left = 4.849F;
            this.textBox48.Name = "textBox48";
            this.textBox48.Style = "font-size: 7pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox48.Text = "Ca";
            this.textBox48.Top = 0.169F;
            this.textBox48.Width = 0.2090001F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox58,
            this.textBox59,
            this.textBox60,
            this.textBox61,
            this.textBox62,
            this.textBox63,
            this.textBox64,
            this.textBox65,
            this.textBox66,
            this.textBox68,
            this.txtAcumuladoMesTotal,
            this.txtAcumMesComponente7,
            this.txtAcumMesCantidad,
            this.txtAcumMesComponente1,
            this.txtAcumMesComponente2,
            this.txtAcumMesComponente3,
            this.txtAcumMesComponente4,
            this.txtAcumMesComponente5,
            this.txtAcumMesComponente6,
            this.txtAcumMesComponente8,
            this.textBox75,
            this.textBox72});
            this.groupFooterEtiquetas.Height = 0.525F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            // 
            // textBox58
            // 
            this.textBox58.DataField = "Componente7";
            this.textBox58.Height = 0.169F;
            this.textBox58.Left = 9.432F;
            this.textBox58.Name = "textBox58";
            this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            this.textBox58.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo-" +
                "char-set: 1";
            this.textBox58.SummaryGroup = "groupHeaderEtiquetas";
            this.textBox58.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox58.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox58.Text = null;
            this.textBox58.Top = 1.490116E-08F;
            this.textBox58.Width = 0.57F;
            // 
            // textBox59
            // 
            this.textBox59.Height = 0.169F;
            this.textBox59.Left = 3.142F;
            this.textBox59.Name = "textBox59";
            this.textBox59.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; tex" +
                "t-justify: auto; ddo-char-set: 1";
            this.textBox59.Text = "Total del Periodo/Fecha:";
            this.textBox59.Top = 0F;
            this.textBox59.Width = 1.432001F;
            // 
            // textBox60
            // 
            this.textBox60.DataField = "Cantidad";
            this.textBox60.Height = 0.169F;
            this.textBox60.Left = 5.459F;
            this.textBox60.Name = "textBox60";
            this.textBox60.OutputFormat = resources.GetString("textBox60.OutputFormat");
            this.textBox60.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo-" +
                "char-set: 1";
            this.textBox60.SummaryGroup = "groupHeaderEtiquetas";
            this.textBox60.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox60.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox60.Text = null;
            this.textBox60.Top = 2.980232E-08F;
            this.textBox60.Width = 0.5499997F;
            // 
            // textBox61
            // 
            this.textBox61.DataField = "Componente1";
            this.textBox61.Height = 0.169F;
            this.textBox61.Left = 6.058F;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            this.textBox61.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo-" +
                "char-set: 1";
            this.textBox61.SummaryGroup = "groupHeaderEtiquetas";
            this.textBox61.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox61.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox61.Text = null;
            this.textBox61.Top = 2.980232E-08F;
            this.textBox61.Width = 0.4949999F;
            // 
            // textBox62
            // 
            this.textBox62.DataField = "Componente2";
            this.textBox62.Height = 0.169F;
            this.textBox62.Left = 6.586F;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            this.textBox62.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo-" +
                "char-set: 1";
            this.textBox62.SummaryGroup = "groupHeaderEtiquetas";
            this.textBox62.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox62.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox62.Text = null;
            this.textBox62.Top = 1.490116E-08F;
            this.textBox62.Width = 0.4530005F;
            // 
            // textBox63
            // 
            this.textBox63.DataField = "Componente3";
            this.textBox63.Height = 0.169F;
            this.textBox63.Left = 7.062001F;
            this.textBox63.Name = "textBox63";
            this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
            this.textBox63.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo-" +
                "char-set: 1";
            this.textBox63.SummaryGroup = "groupHeaderEtiquetas";
            this.textBox63.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox63.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox63.Text = null;
            this.textBox63.Top = 1.490116E-08F;
            this.textBox63.Width = 0.57F;
            // 
            // textBox64
            // 
            this.textBox64.DataField = "Componente4";
            this.textBox64.Height = 0.169F;
            this.textBox64.Left = 7.639001F;
            this.textBox64.Name = "textBox64";
            this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
            this.textBox64.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo-" +
                "char-set: 1";
            this.textBox64.SummaryGroup = "groupHeaderEtiquetas";
            this.textBox64.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox64.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox64.Text = null;
            this.textBox64.Top = 1.490116E-08F;
            this.textBox64.Width = 0.575F;
            // 
            // textBox65
            // 
            this.textBox65.DataField = "Componente5";
            this.textBox65.Height = 0.169F;
            this.textBox65.Left = 8.247992F;
            this.textBox65.Name = "textBox65";
            this.textBox65.OutputFormat = resources.GetString("textBox65.OutputFormat");
            this.textBox65.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo-" +
                "char-set: 1";
            this.textBox65.SummaryGroup = "groupHeaderEtiquetas";
            this.textBox65.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox65.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox65.Text = null;
            this.textBox65.Top = 1.490116E-08F;
            this.textBox65.Width = 0.57F;
            // 
            // textBox66
            // 
            this.textBox66.DataField = "Componente6";
            this.textBox66.Height = 0.169F;
            this.textBox66.Left = 8.840992F;
            this.textBox66.Name = "textBox66";
            this.textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
            this.textBox66.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo-" +
                "char-set: 1";
            this.textBox66.SummaryGroup = "groupHeaderEtiquetas";
            this.textBox66.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox66.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox66.Text = null;
            this.textBox66.Top = 1.490116E-08F;
            this.textBox66.Width = 0.57F;
            // 
            // textBox68
            // 
            this.textBox68.DataField = "Componente8";
            this.textBox68.Height = 0.169F;
            this.textBox68.Left = 10.034F;
            this.textBox68.Name = "textBox68";
            this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
            this.textBox68.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo-" +
                "char-set: 1";
            this.textBox68.SummaryGroup = "groupHeaderEtiquetas";
            this.textBox68.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox68.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox68.Text = null;
            this.textBox68.Top = 4.470348E-08F;
            this.textBox68.Width = 0.4869941F;
            // 
            // txtAcumuladoMesTotal
            // 
            this.txtAcumuladoMesTotal.Height = 0.169F;
            this.txtAcumuladoMesTotal.Left = 3.142F;
            this.txtAcumuladoMesTotal.Name = "txtAcumuladoMesTotal";
            this.txtAcumuladoMesTotal.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; tex" +
                "t-justify: auto; ddo-char-set: 1";
            this.txtAcumuladoMesTotal.Text = "Acumulado Total del Mes :";
            this.txtAcumuladoMesTotal.Top = 0.183F;
            this.txtAcumuladoMesTotal.Width = 1.432001F;
            // 
            // txtAcumMesComponente7
            // 
            this.txtAcumMesComponente7.Height = 0.169F;
            this.txtAcumMesComponente7.Left = 9.432F;
            this.txtAcumMesComponente7.Name = "txtAcumMesComponente7";
            this.txtAcumMesComponente7.OutputFormat = resources.GetString("txtAcumMesComponente7.OutputFormat");
            this.txtAcumMesComponente7.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesComponente7.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesComponente7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesComponente7.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesComponente7.Text = null;
            this.txtAcumMesComponente7.Top = 0.183F;
            this.txtAcumMesComponente7.Width = 0.57F;
            // 
            // txtAcumMesCantidad
            // 
            this.txtAcumMesCantidad.Height = 0.169F;
            this.txtAcumMesCantidad.Left = 5.459F;
            this.txtAcumMesCantidad.Name = "txtAcumMesCantidad";
            this.txtAcumMesCantidad.OutputFormat = resources.GetString("txtAcumMesCantidad.OutputFormat");
            this.txtAcumMesCantidad.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesCantidad.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesCantidad.Text = null;
            this.txtAcumMesCantidad.Top = 0.183F;
            this.txtAcumMesCantidad.Width = 0.5499997F;
            // 
            // txtAcumMesComponente1
            // 
            this.txtAcumMesComponente1.Height = 0.169F;
            this.txtAcumMesComponente1.Left = 6.058F;
            this.txtAcumMesComponente1.Name = "txtAcumMesComponente1";
            this.txtAcumMesComponente1.OutputFormat = resources.GetString("txtAcumMesComponente1.OutputFormat");
            this.txtAcumMesComponente1.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesComponente1.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesComponente1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesComponente1.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesComponente1.Text = null;
            this.txtAcumMesComponente1.Top = 0.183F;
            this.txtAcumMesComponente1.Width = 0.4949999F;
            // 
            // txtAcumMesComponente2
            // 
            this.txtAcumMesComponente2.Height = 0.169F;
            this.txtAcumMesComponente2.Left = 6.586F;
            this.txtAcumMesComponente2.Name = "txtAcumMesComponente2";
            this.txtAcumMesComponente2.OutputFormat = resources.GetString("txtAcumMesComponente2.OutputFormat");
            this.txtAcumMesComponente2.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesComponente2.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesComponente2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesComponente2.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesComponente2.Text = null;
            this.txtAcumMesComponente2.Top = 0.183F;
            this.txtAcumMesComponente2.Width = 0.4530005F;
            // 
            // txtAcumMesComponente3
            // 
            this.txtAcumMesComponente3.Height = 0.169F;
            this.txtAcumMesComponente3.Left = 7.062001F;
            this.txtAcumMesComponente3.Name = "txtAcumMesComponente3";
            this.txtAcumMesComponente3.OutputFormat = resources.GetString("txtAcumMesComponente3.OutputFormat");
            this.txtAcumMesComponente3.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesComponente3.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesComponente3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesComponente3.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesComponente3.Text = null;
            this.txtAcumMesComponente3.Top = 0.183F;
            this.txtAcumMesComponente3.Width = 0.57F;
            // 
            // txtAcumMesComponente4
            // 
            this.txtAcumMesComponente4.Height = 0.169F;
            this.txtAcumMesComponente4.Left = 7.639001F;
            this.txtAcumMesComponente4.Name = "txtAcumMesComponente4";
            this.txtAcumMesComponente4.OutputFormat = resources.GetString("txtAcumMesComponente4.OutputFormat");
            this.txtAcumMesComponente4.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesComponente4.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesComponente4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesComponente4.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesComponente4.Text = null;
            this.txtAcumMesComponente4.Top = 0.183F;
            this.txtAcumMesComponente4.Width = 0.575F;
            // 
            // txtAcumMesComponente5
            // 
            this.txtAcumMesComponente5.Height = 0.169F;
            this.txtAcumMesComponente5.Left = 8.247992F;
            this.txtAcumMesComponente5.Name = "txtAcumMesComponente5";
            this.txtAcumMesComponente5.OutputFormat = resources.GetString("txtAcumMesComponente5.OutputFormat");
            this.txtAcumMesComponente5.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesComponente5.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesComponente5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesComponente5.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesComponente5.Text = null;
            this.txtAcumMesComponente5.Top = 0.183F;
            this.txtAcumMesComponente5.Width = 0.57F;
            // 
            // txtAcumMesComponente6
            // 
            this.txtAcumMesComponente6.Height = 0.169F;
            this.txtAcumMesComponente6.Left = 8.840992F;
            this.txtAcumMesComponente6.Name = "txtAcumMesComponente6";
            this.txtAcumMesComponente6.OutputFormat = resources.GetString("txtAcumMesComponente6.OutputFormat");
            this.txtAcumMesComponente6.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesComponente6.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesComponente6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesComponente6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesComponente6.Text = null;
            this.txtAcumMesComponente6.Top = 0.183F;
            this.txtAcumMesComponente6.Width = 0.57F;
            // 
            // txtAcumMesComponente8
            // 
            this.txtAcumMesComponente8.Height = 0.169F;
            this.txtAcumMesComponente8.Left = 10.034F;
            this.txtAcumMesComponente8.Name = "txtAcumMesComponente8";
            this.txtAcumMesComponente8.OutputFormat = resources.GetString("txtAcumMesComponente8.OutputFormat");
            this.txtAcumMesComponente8.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesComponente8.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesComponente8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesComponente8.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesComponente8.Text = null;
            this.txtAcumMesComponente8.Top = 0.1830001F;
            this.txtAcumMesComponente8.Width = 0.4869941F;
            // 
            // textBox75
            // 
            this.textBox75.Height = 0.169F;
            this.textBox75.Left = 1.93F;
            this.textBox75.Name = "textBox75";
            this.textBox75.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none; tex" +
                "t-justify: auto; ddo-char-set: 1";
            this.textBox75.Text = "Registros:";
            this.textBox75.Top = 0F;
            this.textBox75.Width = 0.5309993F;
            // 
            // textBox72
            // 
            this.textBox72.DataField = "Cantidad";
            this.textBox72.Height = 0.169F;
            this.textBox72.Left = 2.575001F;
            this.textBox72.Name = "textBox72";
            this.textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
            this.textBox72.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo" +
                "-char-set: 1";
            this.textBox72.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox72.SummaryGroup = "groupHeaderEtiquetas";
            this.textBox72.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox72.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox72.Text = null;
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.5249996F;
            // 
            // groupHeaderUbicacionUnidad
            // 
            this.groupHeaderUbicacionUnidad.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox41,
            this.textBox42,
            this.textBox43});
            this.groupHeaderUbicacionUnidad.DataField = "UbicacionProductoTerminadoClave";
            this.groupHeaderUbicacionUnidad.Height = 0.169F;
            this.groupHeaderUbicacionUnidad.Name = "groupHeaderUbicacionUnidad";
            this.groupHeaderUbicacionUnidad.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // textBox41
            // 
            this.textBox41.DataField = "UbicacionProductoTerminado.Nombre";
            this.textBox41.Height = 0.169F;
            this.textBox41.Left = 1.384F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none; text" +
                "-justify: auto; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 3.190001F;
            // 
            // textBox42
            // 
            this.textBox42.Height = 0.169F;
            this.textBox42.Left = 0F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none; text" +
                "-justify: auto; ddo-char-set: 1";
            this.textBox42.Text = "Ubicación/Unidad:";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 1.032F;
            // 
            // textBox43
            // 
            this.textBox43.DataField = "UbicacionProductoTerminado.Clave";
            this.textBox43.Height = 0.169F;
            this.textBox43.Left = 1.032F;
            this.textBox43.Name = "textBox43";
            this.textBox43.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none; te" +
                "xt-justify: auto; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.3520001F;
            // 
            // groupFooterUbicacionUnidad
            // 
            this.groupFooterUbicacionUnidad.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox49,
            this.textBox50,
            this.textBox51,
            this.textBox52,
            this.textBox53,
            this.textBox54,
            this.textBox55,
            this.textBox56,
            this.textBox57,
            this.textBox67,
            this.textBox73,
            this.txtAcumMesUnidadComp7,
            this.txtAcumMesCantidadUnidad,
            this.txtAcumMesUnidadComp1,
            this.txtAcumMesUnidadComp2,
            this.txtAcumMesUnidadComp3,
            this.txtAcumMesUnidadComp4,
            this.txtAcumMesUnidadComp5,
            this.txtAcumMesUnidadComp6,
            this.txtAcumMesUnidadComp8,
            this.textBox95,
            this.txtClaveUnidadAcum,
            this.textBox76,
            this.textBox77});
            this.groupFooterUbicacionUnidad.Height = 0.4206667F;
            this.groupFooterUbicacionUnidad.Name = "groupFooterUbicacionUnidad";
            this.groupFooterUbicacionUnidad.Format += new System.EventHandler(this.groupFooterUbicacionUnidad_Format);
            // 
            // textBox49
            // 
            this.textBox49.DataField = "Componente7";
            this.textBox49.Height = 0.169F;
            this.textBox49.Left = 9.432F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo" +
                "-char-set: 1";
            this.textBox49.SummaryGroup = "groupHeaderUbicacionUnidad";
            this.textBox49.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox49.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox49.Text = null;
            this.textBox49.Top = 1.490116E-08F;
            this.textBox49.Width = 0.57F;
            // 
            // textBox50
            // 
            this.textBox50.DataField = "Cantidad";
            this.textBox50.Height = 0.169F;
            this.textBox50.Left = 5.459F;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo" +
                "-char-set: 1";
            this.textBox50.SummaryGroup = "groupHeaderUbicacionUnidad";
            this.textBox50.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox50.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox50.Text = null;
            this.textBox50.Top = 2.980232E-08F;
            this.textBox50.Width = 0.5499997F;
            // 
            // textBox51
            // 
            this.textBox51.DataField = "Componente1";
            this.textBox51.Height = 0.169F;
            this.textBox51.Left = 6.058F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo" +
                "-char-set: 1";
            this.textBox51.SummaryGroup = "groupHeaderUbicacionUnidad";
            this.textBox51.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox51.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox51.Text = null;
            this.textBox51.Top = 2.980232E-08F;
            this.textBox51.Width = 0.4949999F;
            // 
            // textBox52
            // 
            this.textBox52.DataField = "Componente2";
            this.textBox52.Height = 0.169F;
            this.textBox52.Left = 6.586F;
            this.textBox52.Name = "textBox52";
            this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
            this.textBox52.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo" +
                "-char-set: 1";
            this.textBox52.SummaryGroup = "groupHeaderUbicacionUnidad";
            this.textBox52.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox52.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox52.Text = null;
            this.textBox52.Top = 1.490116E-08F;
            this.textBox52.Width = 0.4530005F;
            // 
            // textBox53
            // 
            this.textBox53.DataField = "Componente3";
            this.textBox53.Height = 0.169F;
            this.textBox53.Left = 7.062001F;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo" +
                "-char-set: 1";
            this.textBox53.SummaryGroup = "groupHeaderUbicacionUnidad";
            this.textBox53.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox53.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox53.Text = null;
            this.textBox53.Top = 1.490116E-08F;
            this.textBox53.Width = 0.57F;
            // 
            // textBox54
            // 
            this.textBox54.DataField = "Componente4";
            this.textBox54.Height = 0.169F;
            this.textBox54.Left = 7.639001F;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo" +
                "-char-set: 1";
            this.textBox54.SummaryGroup = "groupHeaderUbicacionUnidad";
            this.textBox54.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox54.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox54.Text = null;
            this.textBox54.Top = 1.490116E-08F;
            this.textBox54.Width = 0.575F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = "Componente5";
            this.textBox55.Height = 0.169F;
            this.textBox55.Left = 8.247992F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo" +
                "-char-set: 1";
            this.textBox55.SummaryGroup = "groupHeaderUbicacionUnidad";
            this.textBox55.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox55.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox55.Text = null;
            this.textBox55.Top = 1.490116E-08F;
            this.textBox55.Width = 0.57F;
            // 
            // textBox56
            // 
            this.textBox56.DataField = "Componente6";
            this.textBox56.Height = 0.169F;
            this.textBox56.Left = 8.840992F;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo" +
                "-char-set: 1";
            this.textBox56.SummaryGroup = "groupHeaderUbicacionUnidad";
            this.textBox56.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox56.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox56.Text = null;
            this.textBox56.Top = 1.490116E-08F;
            this.textBox56.Width = 0.57F;
            // 
            // textBox57
            // 
            this.textBox57.Height = 0.169F;
            this.textBox57.Left = 3.142F;
            this.textBox57.Name = "textBox57";
            this.textBox57.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; tex" +
                "t-justify: auto; ddo-char-set: 1";
            this.textBox57.Text = "Total por Unidad:";
            this.textBox57.Top = 1.490116E-08F;
            this.textBox57.Width = 1.432001F;
            // 
            // textBox67
            // 
            this.textBox67.DataField = "Componente8";
            this.textBox67.Height = 0.169F;
            this.textBox67.Left = 10.034F;
            this.textBox67.Name = "textBox67";
            this.textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
            this.textBox67.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo" +
                "-char-set: 1";
            this.textBox67.SummaryGroup = "groupHeaderUbicacionUnidad";
            this.textBox67.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox67.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox67.Text = null;
            this.textBox67.Top = 1.490116E-08F;
            this.textBox67.Width = 0.4869941F;
            // 
            // textBox73
            // 
            this.textBox73.Height = 0.169F;
            this.textBox73.Left = 3.142F;
            this.textBox73.Name = "textBox73";
            this.textBox73.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; tex" +
                "t-justify: auto; ddo-char-set: 1";
            this.textBox73.Text = "Acumulado Mes por Unidad :";
            this.textBox73.Top = 0.187F;
            this.textBox73.Width = 1.432001F;
            // 
            // txtAcumMesUnidadComp7
            // 
            this.txtAcumMesUnidadComp7.Height = 0.169F;
            this.txtAcumMesUnidadComp7.Left = 9.432F;
            this.txtAcumMesUnidadComp7.MultiLine = false;
            this.txtAcumMesUnidadComp7.Name = "txtAcumMesUnidadComp7";
            this.txtAcumMesUnidadComp7.OutputFormat = resources.GetString("txtAcumMesUnidadComp7.OutputFormat");
            this.txtAcumMesUnidadComp7.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp7.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp7.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp7.Text = null;
            this.txtAcumMesUnidadComp7.Top = 0.187F;
            this.txtAcumMesUnidadComp7.Width = 0.57F;
            // 
            // txtAcumMesCantidadUnidad
            // 
            this.txtAcumMesCantidadUnidad.Height = 0.169F;
            this.txtAcumMesCantidadUnidad.Left = 5.459F;
            this.txtAcumMesCantidadUnidad.MultiLine = false;
            this.txtAcumMesCantidadUnidad.Name = "txtAcumMesCantidadUnidad";
            this.txtAcumMesCantidadUnidad.OutputFormat = resources.GetString("txtAcumMesCantidadUnidad.OutputFormat");
            this.txtAcumMesCantidadUnidad.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesCantidadUnidad.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesCantidadUnidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesCantidadUnidad.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesCantidadUnidad.Text = null;
            this.txtAcumMesCantidadUnidad.Top = 0.187F;
            this.txtAcumMesCantidadUnidad.Width = 0.5499997F;
            // 
            // txtAcumMesUnidadComp1
            // 
            this.txtAcumMesUnidadComp1.Height = 0.169F;
            this.txtAcumMesUnidadComp1.Left = 6.058F;
            this.txtAcumMesUnidadComp1.MultiLine = false;
            this.txtAcumMesUnidadComp1.Name = "txtAcumMesUnidadComp1";
            this.txtAcumMesUnidadComp1.OutputFormat = resources.GetString("txtAcumMesUnidadComp1.OutputFormat");
            this.txtAcumMesUnidadComp1.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp1.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp1.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp1.Text = null;
            this.txtAcumMesUnidadComp1.Top = 0.187F;
            this.txtAcumMesUnidadComp1.Width = 0.4949999F;
            // 
            // txtAcumMesUnidadComp2
            // 
            this.txtAcumMesUnidadComp2.Height = 0.169F;
            this.txtAcumMesUnidadComp2.Left = 6.586F;
            this.txtAcumMesUnidadComp2.MultiLine = false;
            this.txtAcumMesUnidadComp2.Name = "txtAcumMesUnidadComp2";
            this.txtAcumMesUnidadComp2.OutputFormat = resources.GetString("txtAcumMesUnidadComp2.OutputFormat");
            this.txtAcumMesUnidadComp2.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp2.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp2.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp2.Text = null;
            this.txtAcumMesUnidadComp2.Top = 0.187F;
            this.txtAcumMesUnidadComp2.Width = 0.4530005F;
            // 
            // txtAcumMesUnidadComp3
            // 
            this.txtAcumMesUnidadComp3.Height = 0.169F;
            this.txtAcumMesUnidadComp3.Left = 7.062001F;
            this.txtAcumMesUnidadComp3.MultiLine = false;
            this.txtAcumMesUnidadComp3.Name = "txtAcumMesUnidadComp3";
            this.txtAcumMesUnidadComp3.OutputFormat = resources.GetString("txtAcumMesUnidadComp3.OutputFormat");
            this.txtAcumMesUnidadComp3.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp3.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp3.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp3.Text = null;
            this.txtAcumMesUnidadComp3.Top = 0.187F;
            this.txtAcumMesUnidadComp3.Width = 0.57F;
            // 
            // txtAcumMesUnidadComp4
            // 
            this.txtAcumMesUnidadComp4.Height = 0.169F;
            this.txtAcumMesUnidadComp4.Left = 7.639001F;
            this.txtAcumMesUnidadComp4.MultiLine = false;
            this.txtAcumMesUnidadComp4.Name = "txtAcumMesUnidadComp4";
            this.txtAcumMesUnidadComp4.OutputFormat = resources.GetString("txtAcumMesUnidadComp4.OutputFormat");
            this.txtAcumMesUnidadComp4.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp4.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp4.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp4.Text = null;
            this.txtAcumMesUnidadComp4.Top = 0.187F;
            this.txtAcumMesUnidadComp4.Width = 0.575F;
            // 
            // txtAcumMesUnidadComp5
            // 
            this.txtAcumMesUnidadComp5.Height = 0.169F;
            this.txtAcumMesUnidadComp5.Left = 8.247992F;
            this.txtAcumMesUnidadComp5.MultiLine = false;
            this.txtAcumMesUnidadComp5.Name = "txtAcumMesUnidadComp5";
            this.txtAcumMesUnidadComp5.OutputFormat = resources.GetString("txtAcumMesUnidadComp5.OutputFormat");
            this.txtAcumMesUnidadComp5.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp5.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp5.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp5.Text = null;
            this.txtAcumMesUnidadComp5.Top = 0.187F;
            this.txtAcumMesUnidadComp5.Width = 0.57F;
            // 
            // txtAcumMesUnidadComp6
            // 
            this.txtAcumMesUnidadComp6.Height = 0.169F;
            this.txtAcumMesUnidadComp6.Left = 8.840992F;
            this.txtAcumMesUnidadComp6.MultiLine = false;
            this.txtAcumMesUnidadComp6.Name = "txtAcumMesUnidadComp6";
            this.txtAcumMesUnidadComp6.OutputFormat = resources.GetString("txtAcumMesUnidadComp6.OutputFormat");
            this.txtAcumMesUnidadComp6.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp6.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp6.Text = null;
            this.txtAcumMesUnidadComp6.Top = 0.187F;
            this.txtAcumMesUnidadComp6.Width = 0.57F;
            // 
            // txtAcumMesUnidadComp8
            // 
            this.txtAcumMesUnidadComp8.Height = 0.169F;
            this.txtAcumMesUnidadComp8.Left = 10.034F;
            this.txtAcumMesUnidadComp8.MultiLine = false;
            this.txtAcumMesUnidadComp8.Name = "txtAcumMesUnidadComp8";
            this.txtAcumMesUnidadComp8.OutputFormat = resources.GetString("txtAcumMesUnidadComp8.OutputFormat");
            this.txtAcumMesUnidadComp8.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp8.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp8.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp8.Text = null;
            this.txtAcumMesUnidadComp8.Top = 0.187F;
            this.txtAcumMesUnidadComp8.Width = 0.4869941F;
            // 
            // textBox95
            // 
            this.textBox95.Height = 0.169F;
            this.textBox95.Left = 0F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none; tex" +
                "t-justify: auto; ddo-char-set: 1";
            this.textBox95.Text = "Ubicación/Unidad:";
            this.textBox95.Top = 1.490116E-08F;
            this.textBox95.Width = 1.032F;
            // 
            // txtClaveUnidadAcum
            // 
            this.txtClaveUnidadAcum.DataField = "UbicacionProductoTerminado.Clave";
            this.txtClaveUnidadAcum.Height = 0.169F;
            this.txtClaveUnidadAcum.Left = 1.032F;
            this.txtClaveUnidadAcum.Name = "txtClaveUnidadAcum";
            this.txtClaveUnidadAcum.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none; te" +
                "xt-justify: auto; ddo-char-set: 1";
            this.txtClaveUnidadAcum.Text = null;
            this.txtClaveUnidadAcum.Top = 1.490116E-08F;
            this.txtClaveUnidadAcum.Width = 0.3520001F;
            // 
            // textBox76
            // 
            this.textBox76.Height = 0.169F;
            this.textBox76.Left = 1.78F;
            this.textBox76.Name = "textBox76";
            this.textBox76.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none; text" +
                "-justify: auto; ddo-char-set: 1";
            this.textBox76.Text = "Registros:";
            this.textBox76.Top = 1.490116E-08F;
            this.textBox76.Width = 0.5309993F;
            // 
            // textBox77
            // 
            this.textBox77.DataField = "Cantidad";
            this.textBox77.Height = 0.169F;
            this.textBox77.Left = 2.422F;
            this.textBox77.Name = "textBox77";
            this.textBox77.OutputFormat = resources.GetString("textBox77.OutputFormat");
            this.textBox77.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; ddo" +
                "-char-set: 1";
            this.textBox77.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox77.SummaryGroup = "groupHeaderUbicacionUnidad";
            this.textBox77.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox77.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox77.Text = null;
            this.textBox77.Top = 1.490116E-08F;
            this.textBox77.Width = 0.6780002F;
            // 
            // txtClaveUnidadAcum2
            // 
            this.txtClaveUnidadAcum2.Height = 0.169F;
            this.txtClaveUnidadAcum2.Left = 1.032F;
            this.txtClaveUnidadAcum2.Name = "txtClaveUnidadAcum2";
            this.txtClaveUnidadAcum2.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none; te" +
                "xt-justify: auto; ddo-char-set: 1";
            this.txtClaveUnidadAcum2.Text = null;
            this.txtClaveUnidadAcum2.Top = 0F;
            this.txtClaveUnidadAcum2.Visible = false;
            this.txtClaveUnidadAcum2.Width = 0.3520001F;
            // 
            // txtEtiquetaUnidad2
            // 
            this.txtEtiquetaUnidad2.Height = 0.169F;
            this.txtEtiquetaUnidad2.Left = 0F;
            this.txtEtiquetaUnidad2.Name = "txtEtiquetaUnidad2";
            this.txtEtiquetaUnidad2.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none; tex" +
                "t-justify: auto; ddo-char-set: 1";
            this.txtEtiquetaUnidad2.Text = "Ubicación/Unidad:";
            this.txtEtiquetaUnidad2.Top = 0F;
            this.txtEtiquetaUnidad2.Visible = false;
            this.txtEtiquetaUnidad2.Width = 1.032F;
            // 
            // txtEtiquetaAcumUnidad2
            // 
            this.txtEtiquetaAcumUnidad2.Height = 0.169F;
            this.txtEtiquetaAcumUnidad2.Left = 3.142F;
            this.txtEtiquetaAcumUnidad2.Name = "txtEtiquetaAcumUnidad2";
            this.txtEtiquetaAcumUnidad2.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; te" +
                "xt-justify: auto; ddo-char-set: 1";
            this.txtEtiquetaAcumUnidad2.Text = "Acumulado Mes por Unidad :";
            this.txtEtiquetaAcumUnidad2.Top = 0F;
            this.txtEtiquetaAcumUnidad2.Visible = false;
            this.txtEtiquetaAcumUnidad2.Width = 1.432001F;
            // 
            // txtAcumMesUnidadComp27
            // 
            this.txtAcumMesUnidadComp27.Height = 0.169F;
            this.txtAcumMesUnidadComp27.Left = 9.432F;
            this.txtAcumMesUnidadComp27.Name = "txtAcumMesUnidadComp27";
            this.txtAcumMesUnidadComp27.OutputFormat = resources.GetString("txtAcumMesUnidadComp27.OutputFormat");
            this.txtAcumMesUnidadComp27.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp27.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp27.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp27.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp27.Text = null;
            this.txtAcumMesUnidadComp27.Top = 0F;
            this.txtAcumMesUnidadComp27.Visible = false;
            this.txtAcumMesUnidadComp27.Width = 0.57F;
            // 
            // txtAcumMesCantidadUnidad2
            // 
            this.txtAcumMesCantidadUnidad2.Height = 0.169F;
            this.txtAcumMesCantidadUnidad2.Left = 5.459F;
            this.txtAcumMesCantidadUnidad2.Name = "txtAcumMesCantidadUnidad2";
            this.txtAcumMesCantidadUnidad2.OutputFormat = resources.GetString("txtAcumMesCantidadUnidad2.OutputFormat");
            this.txtAcumMesCantidadUnidad2.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesCantidadUnidad2.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesCantidadUnidad2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesCantidadUnidad2.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesCantidadUnidad2.Text = null;
            this.txtAcumMesCantidadUnidad2.Top = 1.490116E-08F;
            this.txtAcumMesCantidadUnidad2.Visible = false;
            this.txtAcumMesCantidadUnidad2.Width = 0.5499997F;
            // 
            // txtAcumMesUnidadComp21
            // 
            this.txtAcumMesUnidadComp21.Height = 0.169F;
            this.txtAcumMesUnidadComp21.Left = 6.058F;
            this.txtAcumMesUnidadComp21.Name = "txtAcumMesUnidadComp21";
            this.txtAcumMesUnidadComp21.OutputFormat = resources.GetString("txtAcumMesUnidadComp21.OutputFormat");
            this.txtAcumMesUnidadComp21.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp21.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp21.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp21.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp21.Text = null;
            this.txtAcumMesUnidadComp21.Top = 1.490116E-08F;
            this.txtAcumMesUnidadComp21.Visible = false;
            this.txtAcumMesUnidadComp21.Width = 0.4949999F;
            // 
            // txtAcumMesUnidadComp22
            // 
            this.txtAcumMesUnidadComp22.Height = 0.169F;
            this.txtAcumMesUnidadComp22.Left = 6.586F;
            this.txtAcumMesUnidadComp22.Name = "txtAcumMesUnidadComp22";
            this.txtAcumMesUnidadComp22.OutputFormat = resources.GetString("txtAcumMesUnidadComp22.OutputFormat");
            this.txtAcumMesUnidadComp22.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp22.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp22.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp22.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp22.Text = null;
            this.txtAcumMesUnidadComp22.Top = 0F;
            this.txtAcumMesUnidadComp22.Visible = false;
            this.txtAcumMesUnidadComp22.Width = 0.4530005F;
            // 
            // txtAcumMesUnidadComp23
            // 
            this.txtAcumMesUnidadComp23.Height = 0.169F;
            this.txtAcumMesUnidadComp23.Left = 7.062001F;
            this.txtAcumMesUnidadComp23.Name = "txtAcumMesUnidadComp23";
            this.txtAcumMesUnidadComp23.OutputFormat = resources.GetString("txtAcumMesUnidadComp23.OutputFormat");
            this.txtAcumMesUnidadComp23.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp23.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp23.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp23.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp23.Text = null;
            this.txtAcumMesUnidadComp23.Top = 0F;
            this.txtAcumMesUnidadComp23.Visible = false;
            this.txtAcumMesUnidadComp23.Width = 0.57F;
            // 
            // txtAcumMesUnidadComp24
            // 
            this.txtAcumMesUnidadComp24.Height = 0.169F;
            this.txtAcumMesUnidadComp24.Left = 7.639001F;
            this.txtAcumMesUnidadComp24.Name = "txtAcumMesUnidadComp24";
            this.txtAcumMesUnidadComp24.OutputFormat = resources.GetString("txtAcumMesUnidadComp24.OutputFormat");
            this.txtAcumMesUnidadComp24.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp24.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp24.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp24.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp24.Text = null;
            this.txtAcumMesUnidadComp24.Top = 0F;
            this.txtAcumMesUnidadComp24.Visible = false;
            this.txtAcumMesUnidadComp24.Width = 0.575F;
            // 
            // txtAcumMesUnidadComp25
            // 
            this.txtAcumMesUnidadComp25.Height = 0.169F;
            this.txtAcumMesUnidadComp25.Left = 8.247992F;
            this.txtAcumMesUnidadComp25.Name = "txtAcumMesUnidadComp25";
            this.txtAcumMesUnidadComp25.OutputFormat = resources.GetString("txtAcumMesUnidadComp25.OutputFormat");
            this.txtAcumMesUnidadComp25.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp25.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp25.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp25.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp25.Text = null;
            this.txtAcumMesUnidadComp25.Top = 0F;
            this.txtAcumMesUnidadComp25.Visible = false;
            this.txtAcumMesUnidadComp25.Width = 0.57F;
            // 
            // txtAcumMesUnidadComp26
            // 
            this.txtAcumMesUnidadComp26.Height = 0.169F;
            this.txtAcumMesUnidadComp26.Left = 8.840992F;
            this.txtAcumMesUnidadComp26.Name = "txtAcumMesUnidadComp26";
            this.txtAcumMesUnidadComp26.OutputFormat = resources.GetString("txtAcumMesUnidadComp26.OutputFormat");
            this.txtAcumMesUnidadComp26.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp26.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp26.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp26.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp26.Text = null;
            this.txtAcumMesUnidadComp26.Top = 0F;
            this.txtAcumMesUnidadComp26.Visible = false;
            this.txtAcumMesUnidadComp26.Width = 0.57F;
            // 
            // txtAcumMesUnidadComp28
            // 
            this.txtAcumMesUnidadComp28.Height = 0.169F;
            this.txtAcumMesUnidadComp28.Left = 10.034F;
            this.txtAcumMesUnidadComp28.Name = "txtAcumMesUnidadComp28";
            this.txtAcumMesUnidadComp28.OutputFormat = resources.GetString("txtAcumMesUnidadComp28.OutputFormat");
            this.txtAcumMesUnidadComp28.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp28.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp28.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp28.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp28.Text = null;
            this.txtAcumMesUnidadComp28.Top = 0F;
            this.txtAcumMesUnidadComp28.Visible = false;
            this.txtAcumMesUnidadComp28.Width = 0.4869941F;
            // 
            // txtEtiquetaAcumUnidad3
            // 
            this.txtEtiquetaAcumUnidad3.Height = 0.169F;
            this.txtEtiquetaAcumUnidad3.Left = 3.142F;
            this.txtEtiquetaAcumUnidad3.Name = "txtEtiquetaAcumUnidad3";
            this.txtEtiquetaAcumUnidad3.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; te" +
                "xt-justify: auto; ddo-char-set: 1";
            this.txtEtiquetaAcumUnidad3.Text = "Acumulado Mes por Unidad :";
            this.txtEtiquetaAcumUnidad3.Top = 0.186F;
            this.txtEtiquetaAcumUnidad3.Visible = false;
            this.txtEtiquetaAcumUnidad3.Width = 1.432001F;
            // 
            // txtAcumMesUnidadComp37
            // 
            this.txtAcumMesUnidadComp37.Height = 0.169F;
            this.txtAcumMesUnidadComp37.Left = 9.432F;
            this.txtAcumMesUnidadComp37.Name = "txtAcumMesUnidadComp37";
            this.txtAcumMesUnidadComp37.OutputFormat = resources.GetString("txtAcumMesUnidadComp37.OutputFormat");
            this.txtAcumMesUnidadComp37.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp37.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp37.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp37.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp37.Text = null;
            this.txtAcumMesUnidadComp37.Top = 0.186F;
            this.txtAcumMesUnidadComp37.Visible = false;
            this.txtAcumMesUnidadComp37.Width = 0.57F;
            // 
            // txtAcumMesCantidadUnidad3
            // 
            this.txtAcumMesCantidadUnidad3.Height = 0.169F;
            this.txtAcumMesCantidadUnidad3.Left = 5.459F;
            this.txtAcumMesCantidadUnidad3.Name = "txtAcumMesCantidadUnidad3";
            this.txtAcumMesCantidadUnidad3.OutputFormat = resources.GetString("txtAcumMesCantidadUnidad3.OutputFormat");
            this.txtAcumMesCantidadUnidad3.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesCantidadUnidad3.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesCantidadUnidad3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesCantidadUnidad3.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesCantidadUnidad3.Text = null;
            this.txtAcumMesCantidadUnidad3.Top = 0.186F;
            this.txtAcumMesCantidadUnidad3.Visible = false;
            this.txtAcumMesCantidadUnidad3.Width = 0.5499997F;
            // 
            // txtAcumMesUnidadComp31
            // 
            this.txtAcumMesUnidadComp31.Height = 0.169F;
            this.txtAcumMesUnidadComp31.Left = 6.058F;
            this.txtAcumMesUnidadComp31.Name = "txtAcumMesUnidadComp31";
            this.txtAcumMesUnidadComp31.OutputFormat = resources.GetString("txtAcumMesUnidadComp31.OutputFormat");
            this.txtAcumMesUnidadComp31.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp31.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp31.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp31.Text = null;
            this.txtAcumMesUnidadComp31.Top = 0.186F;
            this.txtAcumMesUnidadComp31.Visible = false;
            this.txtAcumMesUnidadComp31.Width = 0.4949999F;
            // 
            // txtAcumMesUnidadComp32
            // 
            this.txtAcumMesUnidadComp32.Height = 0.169F;
            this.txtAcumMesUnidadComp32.Left = 6.586F;
            this.txtAcumMesUnidadComp32.Name = "txtAcumMesUnidadComp32";
            this.txtAcumMesUnidadComp32.OutputFormat = resources.GetString("txtAcumMesUnidadComp32.OutputFormat");
            this.txtAcumMesUnidadComp32.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp32.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp32.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp32.Text = null;
            this.txtAcumMesUnidadComp32.Top = 0.186F;
            this.txtAcumMesUnidadComp32.Visible = false;
            this.txtAcumMesUnidadComp32.Width = 0.4530005F;
            // 
            // txtAcumMesUnidadComp33
            // 
            this.txtAcumMesUnidadComp33.Height = 0.169F;
            this.txtAcumMesUnidadComp33.Left = 7.062001F;
            this.txtAcumMesUnidadComp33.Name = "txtAcumMesUnidadComp33";
            this.txtAcumMesUnidadComp33.OutputFormat = resources.GetString("txtAcumMesUnidadComp33.OutputFormat");
            this.txtAcumMesUnidadComp33.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp33.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp33.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp33.Text = null;
            this.txtAcumMesUnidadComp33.Top = 0.186F;
            this.txtAcumMesUnidadComp33.Visible = false;
            this.txtAcumMesUnidadComp33.Width = 0.57F;
            // 
            // txtAcumMesUnidadComp34
            // 
            this.txtAcumMesUnidadComp34.Height = 0.169F;
            this.txtAcumMesUnidadComp34.Left = 7.639001F;
            this.txtAcumMesUnidadComp34.Name = "txtAcumMesUnidadComp34";
            this.txtAcumMesUnidadComp34.OutputFormat = resources.GetString("txtAcumMesUnidadComp34.OutputFormat");
            this.txtAcumMesUnidadComp34.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp34.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp34.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp34.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp34.Text = null;
            this.txtAcumMesUnidadComp34.Top = 0.186F;
            this.txtAcumMesUnidadComp34.Visible = false;
            this.txtAcumMesUnidadComp34.Width = 0.575F;
            // 
            // txtAcumMesUnidadComp35
            // 
            this.txtAcumMesUnidadComp35.Height = 0.169F;
            this.txtAcumMesUnidadComp35.Left = 8.247992F;
            this.txtAcumMesUnidadComp35.Name = "txtAcumMesUnidadComp35";
            this.txtAcumMesUnidadComp35.OutputFormat = resources.GetString("txtAcumMesUnidadComp35.OutputFormat");
            this.txtAcumMesUnidadComp35.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp35.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp35.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp35.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp35.Text = null;
            this.txtAcumMesUnidadComp35.Top = 0.186F;
            this.txtAcumMesUnidadComp35.Visible = false;
            this.txtAcumMesUnidadComp35.Width = 0.57F;
            // 
            // txtAcumMesUnidadComp36
            // 
            this.txtAcumMesUnidadComp36.Height = 0.169F;
            this.txtAcumMesUnidadComp36.Left = 8.840992F;
            this.txtAcumMesUnidadComp36.Name = "txtAcumMesUnidadComp36";
            this.txtAcumMesUnidadComp36.OutputFormat = resources.GetString("txtAcumMesUnidadComp36.OutputFormat");
            this.txtAcumMesUnidadComp36.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp36.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp36.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp36.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp36.Text = null;
            this.txtAcumMesUnidadComp36.Top = 0.186F;
            this.txtAcumMesUnidadComp36.Visible = false;
            this.txtAcumMesUnidadComp36.Width = 0.57F;
            // 
            // txtAcumMesUnidadComp38
            // 
            this.txtAcumMesUnidadComp38.Height = 0.169F;
            this.txtAcumMesUnidadComp38.Left = 10.034F;
            this.txtAcumMesUnidadComp38.Name = "txtAcumMesUnidadComp38";
            this.txtAcumMesUnidadComp38.OutputFormat = resources.GetString("txtAcumMesUnidadComp38.OutputFormat");
            this.txtAcumMesUnidadComp38.Style = "font-size: 7pt; font-weight: bold; text-align: right; text-decoration: none; dd" +
                "o-char-set: 1";
            this.txtAcumMesUnidadComp38.SummaryGroup = "groupHeaderEtiquetas";
            this.txtAcumMesUnidadComp38.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtAcumMesUnidadComp38.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAcumMesUnidadComp38.Text = null;
            this.txtAcumMesUnidadComp38.Top = 0.186F;
            this.txtAcumMesUnidadComp38.Visible = false;
            this.txtAcumMesUnidadComp38.Width = 0.4869941F;
            // 
            // txtEtiquetaUnidad3
            // 
            this.txtEtiquetaUnidad3.Height = 0.169F;
            this.txtEtiquetaUnidad3.Left = 0F;
            this.txtEtiquetaUnidad3.Name = "txtEtiquetaUnidad3";
            this.txtEtiquetaUnidad3.Style = "font-size: 7pt; font-weight: bold; text-align: left; text-decoration: none; tex" +
                "t-justify: auto; ddo-char-set: 1";
            this.txtEtiquetaUnidad3.Text = "Ubicación/Unidad:";
            this.txtEtiquetaUnidad3.Top = 0.186F;
            this.txtEtiquetaUnidad3.Visible = false;
            this.txtEtiquetaUnidad3.Width = 1.032F;
            // 
            // txtClaveUnidadAcum3
            // 
            this.txtClaveUnidadAcum3.Height = 0.169F;
            this.txtClaveUnidadAcum3.Left = 1.032F;
            this.txtClaveUnidadAcum3.Name = "txtClaveUnidadAcum3";
            this.txtClaveUnidadAcum3.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none; te" +
                "xt-justify: auto; ddo-char-set: 1";
            this.txtClaveUnidadAcum3.Text = null;
            this.txtClaveUnidadAcum3.Top = 0.186F;
            this.txtClaveUnidadAcum3.Visible = false;
            this.txtClaveUnidadAcum3.Width = 0.3520001F;
            // 
            // groupHeaderUnidadesConAcumuladoSinDetalle
            // 
            this.groupHeaderUnidadesConAcumuladoSinDetalle.Height = 0F;
            this.groupHeaderUnidadesConAcumuladoSinDetalle.Name = "groupHeaderUnidadesConAcumuladoSinDetalle";
            // 
            // UnidadesConAcumuladoSinDetalle
            // 
            this.UnidadesConAcumuladoSinDetalle.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEtiquetaUnidad2,
            this.txtClaveUnidadAcum2,
            this.txtEtiquetaAcumUnidad2,
            this.txtAcumMesUnidadComp27,
            this.txtAcumMesCantidadUnidad2,
            this.txtAcumMesUnidadComp21,
            this.txtAcumMesUnidadComp22,
            this.txtAcumMesUnidadComp23,
            this.txtAcumMesUnidadComp24,
            this.txtAcumMesUnidadComp25,
            this.txtAcumMesUnidadComp26,
            this.txtAcumMesUnidadComp28,
            this.txtEtiquetaAcumUnidad3,
            this.txtAcumMesUnidadComp37,
            this.txtAcumMesCantidadUnidad3,
            this.txtAcumMesUnidadComp31,
            this.txtAcumMesUnidadComp32,
            this.txtAcumMesUnidadComp33,
            this.txtAcumMesUnidadComp34,
            this.txtAcumMesUnidadComp35,
            this.txtAcumMesUnidadComp36,
            this.txtAcumMesUnidadComp38,
            this.txtEtiquetaUnidad3,
            this.txtClaveUnidadAcum3,
            this.txtNombreUnidadAcum2,
            this.txtNombreUnidadAcum3});
            this.UnidadesConAcumuladoSinDetalle.Height = 0.425F;
            this.UnidadesConAcumuladoSinDetalle.Name = "UnidadesConAcumuladoSinDetalle";
            this.UnidadesConAcumuladoSinDetalle.Format += new System.EventHandler(this.UnidadesConAcumuladoSinDetalle_Format);
            // 
            // txtNombreUnidadAcum2
            // 
            this.txtNombreUnidadAcum2.Height = 0.169F;
            this.txtNombreUnidadAcum2.Left = 1.478F;
            this.txtNombreUnidadAcum2.Name = "txtNombreUnidadAcum2";
            this.txtNombreUnidadAcum2.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none; te" +
                "xt-justify: auto; ddo-char-set: 1";
            this.txtNombreUnidadAcum2.Text = null;
            this.txtNombreUnidadAcum2.Top = 0F;
            this.txtNombreUnidadAcum2.Visible = false;
            this.txtNombreUnidadAcum2.Width = 1.622F;
            // 
            // txtNombreUnidadAcum3
            // 
            this.txtNombreUnidadAcum3.Height = 0.169F;
            this.txtNombreUnidadAcum3.Left = 1.478F;
            this.txtNombreUnidadAcum3.Name = "txtNombreUnidadAcum3";
            this.txtNombreUnidadAcum3.Style = "font-size: 7pt; font-weight: bold; text-align: center; text-decoration: none; te" +
                "xt-justify: auto; ddo-char-set: 1";
            this.txtNombreUnidadAcum3.Text = null;
            this.txtNombreUnidadAcum3.Top = 0.186F;
            this.txtNombreUnidadAcum3.Visible = false;
            this.txtNombreUnidadAcum3.Width = 1.622F;
            // 
            // rptProduccionUnitariaDetalleTabular
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 10.56367F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEtiquetas);
            this.Sections.Add(this.groupHeaderUnidadesConAcumuladoSinDetalle);
            this.Sections.Add(this.groupHeaderUbicacionUnidad);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterUbicacionUnidad);
            this.Sections.Add(this.UnidadesConAcumuladoSinDetalle);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule(@"font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: it" +
                        "alic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptProduccionUnitariaDetalleTabular_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumuladoMesTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesComponente8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesCantidadUnidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveUnidadAcum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveUnidadAcum2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaUnidad2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaAcumUnidad2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesCantidadUnidad2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaAcumUnidad3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesCantidadUnidad3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumMesUnidadComp38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaUnidad3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveUnidadAcum3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreUnidadAcum2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreUnidadAcum3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        #endregion

        #endregion
    }
}
