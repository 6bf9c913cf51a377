/*
 * A partial ASMX web service class with two helpers: one emails a notice that a purchase,
 * production or transfer document could not be generated, and the other walks a purchase's tax
 * lines to accumulate tax bases and amounts. The email helper resolves its services from the
 * Spring application context and builds a movement label and serie/folio from the object it is
 * given. It then reads SMTP settings for the company and branch and sends through
 * CorreoElectronico.Enviar. The totals helper grosses each figure back up when a global discount
 * was prorated into the lines.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

using VelleLio.Base.Handlers;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using System.Collections;
using System.Xml.Serialization;
using System.Net.Mail;

using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.CFD.Api
{
    /// <summary>
    /// Summary description for Services
    /// </summary>
    public partial class Services : System.Web.Services.WebService
    {


        //Obtiene el PathSettings para obtener los paths donde se guardaran los archivos XML, PDF
        protected PathSettings pathSettings = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");


        /// <summary>
        /// Envia el correo configurado en la pantalla de configuración general con los datos correspondientes del ticket
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="asunto"></param>
        /// <param name="cuerpo"></param>
        /// <param name="correos"></param>
        /// <param name="tipo"></param>
        /// <param name="clase"></param>
        public void EnviarCorreoWebServices(int idEmpresa, int idSucursal, string asunto, string cuerpo, string correos, int tipo, object clase)
        {
            //Declaracion de Variables
            string movimiento = "", serie = "", folio = "";
            //Declaracion de facades necesarias
            IApplicationContext context = ContextRegistry.GetContext();

            // Objects are fetched by name and cast to the interfaces, so the names must match
            // definitions in the Spring configuration, and a definition of another type throws
            // InvalidCastException here.
            IServiciosBaseDatos serviciosBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionGlobal serviciosConfGlobal = (IServiciosConfiguracionGlobal)context.GetObject("ServiciosConfiguracionGlobal");


            // tipo selects the cast: 1 is Compra, 2 and 4 are Venta, and 3 is ProduccionUnitaria
            // with the fixed serie "PRU". Any other tipo, or a null clase, leaves all three
            // strings empty and the mail is still sent. A clase of the wrong type throws
            // InvalidCastException here, outside the try block, so the exception reaches the
            // caller.
            if (clase!=null)
            {
                if (tipo==1)
                {
                    Compra compra = (Compra)clase;
                    movimiento = "Entrada por compra";
                    serie = compra.Serie;
                    folio = compra.Folio.ToString();
                }
                if (tipo==2)
                {
                    Venta venta = (Venta)clase;
                    movimiento = "Orden de Produccion";
                    serie = venta.Serie;
                    folio = venta.Folio.ToString();
                }
                if (tipo == 3)
                {
                    ProduccionUnitaria produccion = (ProduccionUnitaria)clase;
                    movimiento = "Produccion Unitaria";
                    serie = "PRU";
                    folio = produccion.Folio.ToString();
                }

                if (tipo == 4)
                {
                    Venta venta = (Venta)clase;
                    movimiento = "Traspaso";
                    serie = venta.Serie;
                    folio = venta.Folio.ToString();
                }
            }
                // correos only decides whether anything is sent at all. The recipients are taken
                // from the SMTP configuration below.
                if (!string.IsNullOrEmpty(correos))
                {
                    try
                    {
                        PathSettings pathSettings = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
                        // Serie and folio are joined with no separator, so "A" and 15 give "A15".
                        // The same joined text appears in the subject.
                        cuerpo += " Mensaje :  <p>No se pudo generar el Documento de " + movimiento + " Serie y Folio" + serie + folio + ".</p>";


                        ConfiguracionSMTP confSMTP = serviciosConfGlobal.ObtenerSMTPSettings(idEmpresa, idSucursal, true, 1);
                        // The configured Correo value is split on commas and used as the recipient
                        // list. The same value is passed as the sender address.
                        String[] correosArray = confSMTP.Correo.Split(',');

                        IList<System.Net.Mail.Attachment> listAttachments = new List<System.Net.Mail.Attachment>();

                        // Each attachment is renamed to the text after its last '/', so
                        // "docs/f.pdf" becomes "f.pdf".
                        for (int i = 0; i < listAttachments.Count; i++)
                        {
                            Attachment attachment = (Attachment)listAttachments[i];
                            attachment.Name = listAttachments[i].Name.Split('/')[listAttachments[i].Name.Split('/').Length - 1];
                        }

                        // Any exception from the settings lookup or the send is caught by the
                        // empty handler below and the method returns normally. Callers get no
                        // signal that a send failed.
                        CorreoElectronico.Enviar(confSMTP.Correo, confSMTP.Nombre, confSMTP.Puerto, confSMTP.SSL, confSMTP.Usuario, confSMTP.Contrasena,
                                                correosArray, "Documento con Serie y folio  [" + serie + folio + "]", cuerpo, listAttachments, string.Empty, null, false);

                    }
                    catch (Exception ex)
                    {
                       
                    }
                }
        }




        #region CalcularTotalesComprobante
        /// <summary>
        /// Sums the bases and amounts of each tax type over every detail line into a
        /// TotalesComprobante, keyed on the Tipo code of each tax. Detail lines with null Impuestos
        /// are skipped. The method returns the same Compra instance it was given.
        /// </summary>
        private Compra CalcularTotalesComprobante(Compra ComprobanteActual)
        {
            TotalesComprobante Totales = new TotalesComprobante();

            decimal subTotalPrecios = 0;

            // This is a percentage, so 10 means 10%. At 100 the divisor 1 - 100/100 is zero and
            // decimal division throws DivideByZeroException in every branch that grosses up.
            decimal DescuentoGlobalProrrateado = ComprobanteActual.DescuentoGlobalProrrateado;

            foreach (CompraDetalle iDetalle in ComprobanteActual.Detalle)
            {
                if (iDetalle.Impuestos != null)
                {
                    foreach (CompraImpuesto iImpuesto in iDetalle.Impuestos)
                    {
                        //Impuesto de IVA
                        if (iImpuesto.Tipo.Equals("G"))
                        {
                            // With a discount, the figure is divided by (1 - discount/100) and
                            // rounded to two decimals through a string round trip. For example, a
                            // base of 90 at 10% gives 90 / 0.9 = 100.00, and an amount of 14.40
                            // gives 16.00. With no discount, the raw figure is added.
                            Totales.BaseIvaGrabado += DescuentoGlobalProrrateado > 0 ? decimal.Parse((iImpuesto.Base / (1 - (DescuentoGlobalProrrateado / 100))).ToString("0.00")) : iImpuesto.Base;
                            Totales.TotalIvaGrabado += DescuentoGlobalProrrateado > 0 ? decimal.Parse((iImpuesto.Importe / (1 - (DescuentoGlobalProrrateado) / 100)).ToString("0.00")) : iImpuesto.Importe;
                            // The rate is overwritten on every matching tax, so the last line of
                            // this type decides the stored percentage.
                            Totales.PorcentajeIvaGrabado = iImpuesto.Tasa;
                            // This adds the accumulated base and amount for the type so far, not
                            // only this tax's own figures. For example, two "G" taxes with base
                            // 100 and amount 16 each add 116 and then 232.
                            subTotalPrecios += Totales.BaseIvaGrabado + Totales.TotalIvaGrabado;

                        }

                        //Impuesto Iva con Tasa 0
                        if (iImpuesto.Tipo.Equals("T"))
                        {
                            // Zero-rate and exempt bases take the detail's Subtotal, not the tax
                            // Base, and are not grossed up for the discount.
                            Totales.BaseIvaTasaCero += iDetalle.Subtotal;
                        }

                        //Impuesto Iva Exento
                        if (iImpuesto.Tipo.Equals("E"))
                        {
                            Totales.BaseIvaExento += iDetalle.Subtotal;
                        }

                        //Impuesto de Impuestos Locales
                        if (iImpuesto.Tipo.Equals("ILT"))
                        {
                            // Local transferred taxes ("ILT") follow the same gross-up,
                            // last-rate-wins and running-sum rules as "G".
                            Totales.BaseImpuestoLocalTrasladado += DescuentoGlobalProrrateado > 0 ? decimal.Parse((iImpuesto.Base / (1 - (DescuentoGlobalProrrateado / 100))).ToString("0.00")) : iImpuesto.Base;
                            Totales.TotalImpuestoLocalTrasladado += DescuentoGlobalProrrateado > 0 ? decimal.Parse((iImpuesto.Importe / (1 - (DescuentoGlobalProrrateado) / 100)).ToString("0.00")) : iImpuesto.Importe;
                            Totales.PorcentajeImpuestoLocalTrasladado = iImpuesto.Tasa;
                            subTotalPrecios += Totales.BaseImpuestoLocalTrasladado + Totales.TotalImpuestoLocalTrasladado;
                        }

                        //Impuesto de IEPS
                        if (iImpuesto.Tipo.Equals("IT"))
                        {
                            // IEPS ("IT") uses the same accumulation pattern as the other
                            // grossed-up types.
                            Totales.BaseIEPS += DescuentoGlobalProrrateado > 0 ? decimal.Parse((iImpuesto.Base / (1 - (DescuentoGlobalProrrateado / 100))).ToString("0.00")) : iImpuesto.Base;
                            Totales.TotalIEPSGrabado += DescuentoGlobalProrrateado > 0 ? decimal.Parse((iImpuesto.Importe / (1 - (DescuentoGlobalProrrateado) / 100)).ToString("0.00")) : iImpuesto.Importe;
                            Totales.PorcentajeIEPS = iImpuesto.Tasa;
                            subTotalPrecios += Totales.BaseIEPS + Totales.TotalIEPSGrabado;
                        }

                        // Impuesto de ISR retenido
                        if (iImpuesto.Tipo.Equals("ISR"))
                        {
                            // Withheld ISR is accumulated exactly like the transferred taxes, with
                            // no sign change.
                            Totales.BaseISRRetenido += DescuentoGlobalProrrateado > 0 ? decimal.Parse((iImpuesto.Base / (1 - (DescuentoGlobalProrrateado / 100))).ToString("0.00")) : iImpuesto.Base;
                            Totales.TotalISRRetenido += DescuentoGlobalProrrateado > 0 ? decimal.Parse((iImpuesto.Importe / (1 - (DescuentoGlobalProrrateado) / 100)).ToString("0.00")) : iImpuesto.Importe;
                            Totales.PorcentajeISRRetenido = iImpuesto.Tasa;
                            subTotalPrecios += Totales.BaseISRRetenido + Totales.TotalISRRetenido;
                        }

                        // Impuesto de Iva Retenido
                        if (iImpuesto.Tipo.Equals("IVA"))
                        {
                            // Withheld IVA ("IVA") is likewise added, not subtracted, into
                            // subTotalPrecios.
                            Totales.BaseIVARetenido += DescuentoGlobalProrrateado > 0 ? decimal.Parse((iImpuesto.Base / (1 - (DescuentoGlobalProrrateado / 100))).ToString("0.00")) : iImpuesto.Base;
                            Totales.TotalIVARetenido += DescuentoGlobalProrrateado > 0 ? decimal.Parse((iImpuesto.Importe / (1 - (DescuentoGlobalProrrateado) / 100)).ToString("0.00")) : iImpuesto.Importe;
                            Totales.PorcentajeIVARetenido = iImpuesto.Tasa;
                            subTotalPrecios += Totales.BaseIVARetenido + Totales.TotalIVARetenido;
                        }
                    }
                }
            }
            // The document total is grossed up with the same formula. For example, a Total of 116
            // at 20% becomes 116 / 0.8 = 145.00.
            Totales.TotalComprobante = DescuentoGlobalProrrateado > 0 ? decimal.Parse((ComprobanteActual.Total / (1 - (DescuentoGlobalProrrateado / 100))).ToString("0.00")) : ComprobanteActual.Total;

            return ComprobanteActual;
        }



        #endregion


    }
}
