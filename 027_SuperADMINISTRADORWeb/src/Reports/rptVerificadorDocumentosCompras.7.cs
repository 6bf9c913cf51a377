using System;
using System.Collections;
using System.Collections.Generic;
using DataDynamics.ActiveReports.Document;
using System.Web.Mvc;
using VelleLio.Base.Utils;
using NHibernate.Linq;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosCompras.
    /// </summary>
    public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport
	{				
        #region Eventos

        /// <summary>
        /// ActiveReports calls this once per detail row, and each call handles only the record at
        /// _i and then advances _i. _i must start at 0 and nothing else should move it, or records
        /// get skipped or repeated.
        /// </summary>
        private void rptVerificadorDocumentosVentas_FetchData(object sender, FetchEventArgs eArgs)
        {
            //Declaracion de Variables
            int Registros;
            ArrayList lista = new ArrayList();
            // Because this is dynamic, every property below is resolved at run time. A record type
            // without one of these members throws when it is read, not when the code is compiled.
            dynamic elemento;

            //Si es la primera vez que pasa por aqui crear dinamicamente el object
            if (_objetoComision == null)
                _objetoComision = Tools.CreateClassDynamic(_propiedades, "ComisionDetalle");

            //Fin Crear objeto dinamico

            //Contar los Registros de la Consulta
            Registros = ((IList<object>)((DataDynamics.ActiveReports.ActiveReport)(sender)).DataSource).Count;

            //Si no hay registros aun, entonces ocultar el grupo factura
            if (Registros == 0)
            {
                // With no records, the _i < Registros test below is false, so only this hiding
                // step runs.
                groupFactura.Visible = false;
            }

            //Si aun no se termina de procesar los registros entonces...
            if (_i < Registros)
            {
                //Nueva lista
                lista = new ArrayList();

                //Datos Registro Para Validacion
                elemento = ((IList<object>)((DataDynamics.ActiveReports.ActiveReport)(sender)).DataSource)[_i];

                #region Validacion de Empresa
                //Verificar Si la Empresa del Registro es igual que la que seleccione en los
                //Parametros Opcionales del Reporte
                if (idEmpresa == elemento.IdEmpresa)
                {
                    // When the record belongs to the company chosen in the parameters, the company
                    // header is hidden and the company fields show on the row instead.
                    groupEmpresa.Visible = false; //Ocultar el grupo empresa
                    EmpresaVisible = true; //Campos de Empresa Visibles
                }
                else
                {
                   // If this test fails, groupEmpresa keeps the visibility set for the previous
                   // record. The comparison is exact, including the trailing space.
                   if (_parametros[3]!="ninguno ")
                   {
                       groupEmpresa.Visible = true; //Mostrar el grupo empresa
                   }
                }
                #endregion

                #region Acumulacion de Impuestos
                // Every tax value is reset for each record so that a null field shows 0 instead of
                // the previous line's amount.
                IVATrasExento = 0; //IVA Trasladado Exento del registro
                IVATrasExentoT = 0; //IVA Trasladado Exento en valor
                IVATasa0 = 0; //IVA Trasladado Exento en Tasa 0
                IVATasa0T = 0; //IVA Trasladado Exento en Tasa 0 en valor
                IVATraslad = 0; //IVA Trasladado del registro
                IVATrasladT = 0; //IVA Trasladado en valor
                IEPSTraslad = 0; //IEPS Trasladado del registro
                IEPSTrasladT = 0; //IEPS Trasladado en valor
                ImpuestoLocal = 0; //Impuesto Local Trasladado del registro
                ImpuestoLocalT = 0; //Impuesto Local en valor
                ISRRetenido = 0; //ISR Retenido del registro
                ISRRetenidoT = 0; //ISR Retenido en valor
                IVARetenido = 0; //IVA Retenido del registro
                IVARetenidoT = 0; //IVA Retenido en valor

                //IVA Trasladado Exento
                if (elemento.EsDetalle != null)
                {
                    // The per-record exempt amount is read only for detail records (EsDetalle not
                    // null). The rate value below is read for every record.
                    if (elemento.IVATrasladadoExento != null)
                    {
                        // Values pass through ToString and decimal.Parse, so they are read with
                        // the current culture. Text that is not numeric throws a FormatException.
                        IVATrasExento = decimal.Parse(elemento.IVATrasladadoExento.ToString()); //IVA Trasladado Exento del registro
                    }
                }

                if (elemento.IVATrasladadoExentoTasa != null)
                {
                    IVATrasExentoT = decimal.Parse(elemento.IVATrasladadoExentoTasa.ToString()); //IVA Trasladado Exento en valor
                }

                //IVA Trasladado Exento de Tasa 0
                if (elemento.IVATasa0 != null)
                {
                    IVATasa0 = decimal.Parse(elemento.IVATasa0.ToString()); //IVA Trasladado Excento con tasa 0 del registro
                }

                if (elemento.IVATasa0Tasa != null)
                {
                    IVATasa0T = decimal.Parse(elemento.IVATasa0Tasa.ToString()); //IVA Trasladado Excento con tasa 0 en valor
                }

                //IVA Trasladado
                if (elemento.IVATrasladado != null)
                {
                    IVATraslad = decimal.Parse(elemento.IVATrasladado.ToString()); //IVA Trasladado del registro
                }

                if (elemento.IVATrasladadoTasa != null)
                {
                    IVATrasladT = decimal.Parse(elemento.IVATrasladadoTasa.ToString()); //IVA Trasladado en valor
                }

                //IEPS Trasladado
                if (elemento.IEPSTrasladado != null)
                {
                    IEPSTraslad = decimal.Parse(elemento.IEPSTrasladado.ToString()); //IEPS Trasladado del registro
                }

                if (elemento.IEPSTrasladadoTasa != null)
                {
                    IEPSTrasladT = decimal.Parse(elemento.IEPSTrasladadoTasa.ToString()); //IEPS Trasladado en valor
                }

                //Impuesto Local
                if (elemento.ImpuestoLocal != null)
                {
                    ImpuestoLocal = decimal.Parse(elemento.ImpuestoLocal.ToString()); //Impuesto Local Trasladado del registro
                }

                if (elemento.ImpuestoLocalTasa != null)
                {
                    ImpuestoLocalT = decimal.Parse(elemento.ImpuestoLocalTasa.ToString()); //Impuesto Local en valor
                }

                //ISR Retenido
                if (elemento.ISRRetenido != null)
                {
                    ISRRetenido = decimal.Parse(elemento.ISRRetenido.ToString()); //ISR Retenido del registro
                }

                if (elemento.ISRRetenidoTasa != null)
                {
                    ISRRetenidoT = decimal.Parse(elemento.ISRRetenidoTasa.ToString()); //ISR Retenido en valor
                }

                //IVA Retenido
                if (elemento.IVARetenido != null)
                {
                    IVARetenido = decimal.Parse(elemento.IVARetenido.ToString()); //IVA Retenido del registro
                }

                if (elemento.IVARetenidoTasa != null)
                {
                    IVARetenidoT = decimal.Parse(elemento.IVARetenidoTasa.ToString()); //IVA Retenido en valor
                }

                //Descuento Global
                if (elemento.DescuentoGlobal != null)
                {
                    DescuentoGlobal = decimal.Parse(elemento.DescuentoGlobal.ToString());
                }
                #endregion

                #region Validacion del Importe o Subtotal

                //Si es Negativo entonces mostrarlo en color rojo
                if ((decimal)elemento.CompradetalleSubtotal < 0)
                {
                    // Both branches set the colour because the same control is reused for every
                    // row. Setting only red would leave the rows after a negative one red too.
                    txtImporte.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtImporte.ForeColor = System.Drawing.Color.Black;
                }

                #endregion

                #region Descripcion en formato de parrafo

                //Si hay Descripcion o Cuenta Contable en el Renglon, o se pide la descripcion adicional, entonces...
                if (elemento.CompraDetalleDescripcion != null && elemento.CompraDetalleDescripcion.ToString().Trim() != ""
                    || elemento.CuentaContable != null && elemento.CuentaContable.ToString().Trim() != ""
                    || mostrarDescripcionAdicionalRenglon)
                {
                    // && binds tighter than ||, so the row grows when the description is not
                    // blank, when the account is not blank, or when the extra description is
                    // requested. Heights are in report units: 0.28 when grown, 0.135 when shrunk.
                    detail.Height = 0.28f; //Hacer crecer el renglon y con ello el registro
                    textBox22.Visible = true; //Mostrar el campo
                    detalleCrece = true;//El renglon actual crece
                }
                else
                {
                    detail.Height = 0.135f; //Achicar el renglon y con ello el registro
                    textBox22.Visible = false; //Ocultar el campo
                    detalleCrece = false; //El renglon actual no crece
                }

                #endregion

                // contador is advanced together with _i, once per record processed.
                contador++;
                //Incrementar el indice general
                _i = _i + 1;
            }
        }
        #endregion
    }
}
