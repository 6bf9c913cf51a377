/*
 * Builds a PDF from an ActiveReports layout file. CargarReporte reads the RPX layout, binds the
 * data source, attaches event handlers, runs the report, writes the PDF export to the given path
 * and returns the run report. While the report runs, ar_DataInitialize hides controls in the
 * GroupHeaderCheque section unless the first data item is a preview. The PageStart handler changes
 * the margins from page two on when tipoChequera is positive. When the report ends, each non-null
 * date in fechasCanceladas stamps its page, chosen by list position, with a cancellation mark
 * through MostrarCancelada.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace VelleLio.Base.Utils
{
    /// <summary>
    /// Report helper whose entry point and event handlers are static, so producing a report needs
    /// no instance.
    /// </summary>
    public class Reporteador
    {

        private List<ARControl> controles = new List<ARControl>();

        private int _tipoChequera = 2;

        /// <summary>
        /// Throws if the layout file is missing; otherwise the PDF at strRutaNombreGrabarReporte is
        /// created or overwritten. fechasCanceladas must not be null, since the ReportEnd handler
        /// iterates it. With the default tipoChequera of 0, the margins are left unchanged on every
        /// page.
        /// </summary>
        public static ActiveReport CargarReporte(string strRutaRpx, Object dataSource, string strRutaNombreGrabarReporte, List<DateTime?> fechasCanceladas, bool es,int tipoChequera = 0)
        {
            if (File.Exists(strRutaRpx))
            {
                // The layout is loaded before DataSource and the handlers are set, so its sections
                // and controls exist when the handlers look them up during Run.
                XmlReader xmlr = XmlReader.Create(strRutaRpx);
                ActiveReport ar = new ActiveReport();
                ar.LoadLayout(xmlr);
                ar.DataSource = dataSource;
                // The list position doubles as the zero-based page index. A list of null, a date,
                // null stamps only the second page, and the null entries still advance the index.
                ar.ReportEnd += new EventHandler(
                    (object s, EventArgs a) =>
                    {
                        var indice = 0;
                        foreach (var fecha in fechasCanceladas)
                        {
                            if (fecha.HasValue)
                            {
                                MostrarCancelada(indice, fecha.Value, (ActiveReport)s);
                            }
                            indice++;
                        }
                    }
                );
                ar.PageStart += new EventHandler(
                    (object s, EventArgs a) =>
                    {
                        ActiveReport source = (ActiveReport)s;
                        // This test runs at the start of every page. With tipoChequera 1, pages 2,
                        // 3 and onward get margins (0, 1, 0, 0), while page 1 keeps the layout's
                        // margins.
                        if (source.PageNumber > 1 && tipoChequera > 0)
                        {
                            source.PageSettings.Margins = new DataDynamics.ActiveReports.Document.Margins(0, 1, 0, 0);
                        }
                    }
                );
                ar.PrintProgress += new EventHandler(ar_PrintProgress);
                ar.DataInitialize += new EventHandler(ar_DataInitialize);
                ar.FetchData += new ActiveReport.FetchEventHandler(ar_FetchData);

                // The handlers above fire during this call, so they must be attached before it.
                // The document exported below therefore already carries the stamps added at report
                // end.
                ar.Run(false);

                // The PDF is rendered into memory first and then copied whole to the file.
                PdfExport pdf = new PdfExport();
                MemoryStream memoryStream = new MemoryStream();
                pdf.Export(ar.Document, memoryStream);
                memoryStream.Flush();
                memoryStream.Position = 0;

                // FileMode.Create truncates an existing file of that name, and FileShare.None
                // keeps other handles from opening it until it is closed below.
                Stream cheques = File.Open(strRutaNombreGrabarReporte, FileMode.Create, FileAccess.ReadWrite, FileShare.None);

                memoryStream.WriteTo(cheques);
                memoryStream.Close();
                memoryStream.Dispose();
                cheques.Close();
                cheques.Dispose();

                return ar;

            }
            else
            {
                // Raised before anything is read or written, so no output file is created.
                throw new Exception("No existe la plantilla.");
            }
        }

        static void ar_FetchData(object sender, ActiveReport.FetchEventArgs eArgs)
        {
            if (eArgs.EOF)
            {

            }
        }

        private static void ar_PageStart(object sender, EventArgs e)
        {
            ActiveReport ar = (ActiveReport)sender;
            if (ar.PageNumber == 2)
            {
                ar.PageSettings.Margins = new DataDynamics.ActiveReports.Document.Margins(0, 1, 0, 0);
            }
        }

        private static void ar_PrintProgress(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Draws on an already generated page, so it must run after the document has pages, which
        /// here happens at report end. pagina is a zero-based index into rpt.Document.Pages.
        /// </summary>
        static void MostrarCancelada(int pagina, DateTime fecha, ActiveReport rpt)
        {
            string texto = "CANCELADO";

            //Formatos de textos
            Font fcancelado = new Font("Arial", 50, FontStyle.Bold);
            Font ffecha = new Font("Arial", 20, FontStyle.Bold);

            //Textos
            float l = 1.0f;
            // The vertical offset depends on the first page's height. A page shorter than 10
            // places the word's box at -2, shifting it up; taller pages place it at 1.
            float t = rpt.Document.Pages[0].Size.Height < 10 ? -2.0f : 1.0f;
            float w = 6.5f;
            float h = 2.0f;
            float hf = 9.0f;
            float hff = 2.0f;

            // RectangleF takes x, y, width and height. The word gets a 6.5 by 9 box at left 1, and
            // the date gets a 2 by 2 box at (4, 5).
            RectangleF cancelado = new RectangleF(l, t, w, hf);
            RectangleF lafecha = new RectangleF(4.0f, 5.0f, h, hff);


            // Alpha 155 of 255 makes the gray word partly transparent, so the page content stays
            // visible under it.
            rpt.Document.Pages[pagina].ForeColor = Color.FromArgb(155, Color.DarkGray.R, Color.DarkGray.G, Color.DarkGray.B);
            rpt.Document.Pages[pagina].Font = fcancelado;
            rpt.Document.Pages[pagina].TextAlignment = DataDynamics.ActiveReports.TextAlignment.Right;
            rpt.Document.Pages[pagina].TextAngle = -400;
            rpt.Document.Pages[pagina].VerticalTextAlignment = VerticalTextAlignment.Middle;
            rpt.Document.Pages[pagina].DrawText(texto, cancelado);

            // Color and font are page state that persists between DrawText calls, so they are
            // reset here before the date is drawn. The alignment and angle set above are not reset
            // and stay in effect.
            rpt.Document.Pages[pagina].ForeColor = Color.Black;
            rpt.Document.Pages[pagina].Font = ffecha;
            // The date is written day first, then month, then four-digit year; in a custom .NET
            // format the slash becomes the current culture's date separator.
            rpt.Document.Pages[pagina].DrawText(fecha.ToString("dd/MM/yyyy"), lafecha);
        }

        private ARControl ExisteControlAR(ActiveReport rpt, string control)
        {
            if (controles.Count == 0)
            {
                foreach (Section section in rpt.Sections)
                {
                    foreach (ARControl ctrl in section.Controls)
                    {
                        controles.Add(ctrl);
                    }
                }
            }

            foreach (ARControl ctrl in controles)
            {
                if (ctrl.Name == control)
                {
                    return ctrl;
                }
            }

            return null;
        }

        /// <summary>
        /// Linear search of one section's controls by exact, case-sensitive name. It returns the
        /// first match, or null when the layout has no such control, which callers treat as nothing
        /// to hide.
        /// </summary>
        private static ARControl ExisteControl(Section section, string control)
        {
            foreach (ARControl ctrl in section.Controls)
            {
                if (ctrl.Name.Equals(control))
                {
                    return ctrl;
                }
            }

            return null;
        }

        /// <summary>
        /// Fires as the report initializes its data. The source is read through dynamic binding, so
        /// it must be indexable and its first element must expose a boolean EsVistaPrevia;
        /// otherwise binding fails at run time.
        /// </summary>
        static void ar_DataInitialize(object sender, EventArgs e)
        {
            dynamic dataSource = ((ActiveReport)sender).DataSource;
            if (dataSource != null)
            {
                // Only the first item decides for the whole report. When it is not a preview, the
                // header background is set to white and the listed controls are hidden on every
                // page; a preview keeps the layout as designed.
                if (!dataSource[0].EsVistaPrevia)
                {
                    ActiveReport rpt = (ActiveReport)sender;
                    rpt.Sections["GroupHeaderCheque"].BackColor = Color.White;

                    // Each lookup tolerates a missing control, so this one handler serves layouts
                    // that contain only some of these names.
                    var nombreEmpresa = ExisteControl(rpt.Sections["GroupHeaderCheque"], "txtNombreEmpresa");
                    if (nombreEmpresa != null)
                    {
                        nombreEmpresa.Visible = false;
                    }
                    var rfc = ExisteControl(rpt.Sections["GroupHeaderCheque"], "txtRFC");
                    if (rfc != null)
                    {
                        rfc.Visible = false;
                    }
                    var logo = ExisteControl(rpt.Sections["GroupHeaderCheque"], "Logo");
                    if (logo != null)
                    {
                        logo.Visible = false;
                    }
                    var lo = ExisteControl(rpt.Sections["GroupHeaderCheque"], "lblLogo");
                    if (lo != null)
                    {
                        lo.Visible = false;
                    }
                    var fe = ExisteControl(rpt.Sections["GroupHeaderCheque"], "lblFecha");
                    if (fe != null)
                    {
                        fe.Visible = false;
                    }
                    var fec = ExisteControl(rpt.Sections["GroupHeaderCheque"], "lineaFecha");
                    if (fec != null)
                    {
                        fec.Visible = false;
                    }
                    var cuenta = ExisteControl(rpt.Sections["GroupHeaderCheque"], "txtCuenta");
                    if (cuenta != null)
                    {
                        cuenta.Visible = false;
                    }
                    var lcuenta = ExisteControl(rpt.Sections["GroupHeaderCheque"], "lblCuenta");
                    if (lcuenta != null)
                    {
                        lcuenta.Visible = false;
                    }
                    var cheque = ExisteControl(rpt.Sections["GroupHeaderCheque"], "txtNumCheque");
                    if (cheque != null)
                    {
                        cheque.Visible = false;
                    }
                    var lcheque = ExisteControl(rpt.Sections["GroupHeaderCheque"], "lblNumCheque");
                    if (lcheque != null)
                    {
                        lcheque.Visible = false;
                    }
                    var lfirma = ExisteControl(rpt.Sections["GroupHeaderCheque"], "lblFirma");
                    if (lfirma != null)
                    {
                        lfirma.Visible = false;
                    }
                    var lineaFirma = ExisteControl(rpt.Sections["GroupHeaderCheque"], "lineaFirma");
                    if (lineaFirma != null)
                    {
                        lineaFirma.Visible = false;
                    }

                    var lineaCantidad = ExisteControl(rpt.Sections["GroupHeaderCheque"], "LineaCantidad");
                    if (lineaCantidad != null)
                    {
                        lineaCantidad.Visible = false;
                    }
                    var lp = ExisteControl(rpt.Sections["GroupHeaderCheque"], "lblPeso");
                    if (lp != null)
                    {
                        lp.Visible = false;
                    }
                    var lb = ExisteControl(rpt.Sections["GroupHeaderCheque"], "lblBeneficiario");
                    if (lb != null)
                    {
                        lb.Visible = false;
                    }
                    var lm = ExisteControl(rpt.Sections["GroupHeaderCheque"], "lblMoneda");
                    if (lm != null)
                    {
                        lm.Visible = false;
                    }
                    var li = ExisteControl(rpt.Sections["GroupHeaderCheque"], "lineaBeneficiario");
                    if (li != null)
                    {
                        li.Visible = false;
                    }
                    var lb2 = ExisteControl(rpt.Sections["GroupHeaderCheque"], "linea2Beneficiario");
                    if (lb2 != null)
                    {
                        lb2.Visible = false;
                    }
                }
            }
        }

    }
}
