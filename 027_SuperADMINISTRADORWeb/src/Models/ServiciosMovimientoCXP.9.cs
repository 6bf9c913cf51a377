/*
 * Turns the rows of an HQL query into MovimientoCXPDetalle objects for an analytic report of
 * accounts-payable balances. Each row is an object array whose meaning depends only on column
 * position, so the query text passed in must return its columns in the order the mapping expects.
 * For each row the method builds the detail's supplier, account, concept, movement, amounts and
 * tax figures. It then applies two adjustments: it swaps in the affected document's number, and it
 * can replace the movement date with the supplier invoice date. Details are returned in the same
 * order the query produced them.
 */
using System.Linq;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using System;
using System.Collections;
using System.ServiceModel;
using ClosedXML.Excel;
using Ionic.Zip;
using SuperADMINISTRADOR.Validation;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {
        /// <summary>
        /// Returns an empty list when the query yields no rows; esAbono is accepted but not read
        /// here.
        /// </summary>
        public IList<MovimientoCXPDetalle> ObtenerSaldosRelacionAnalitica(string hql, bool esAbono = false,bool UsarFechaFacturaProveedor = false)
        {
            IList<MovimientoCXPDetalle> resultado = new List<MovimientoCXPDetalle>();

            // The second argument is passed through to the data-access call unchanged; each
            // element of the returned list is one row as an object array.
            ArrayList lista = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);

            for (int index = 0; index < lista.Count; index++)
            {
                MovimientoCXPDetalle detalle = new MovimientoCXPDetalle();

                // Column 0 is the cancellation date. A null date marks the purchase with Estado
                // true; a date is copied to FechaCancelacion and gives Estado false.
                if (((object[]) lista[index])[0] == null)
                {
                    detalle.Compra = new CompraCXPDetalle
                    {
                        Estado = true
                    };
                }
                else
                {
                    detalle.FechaCancelacion = (DateTime?)((object[])lista[index])[0];
                    detalle.Compra = new CompraCXPDetalle
                    {
                        Estado = false
                    };
                }

                detalle.Proveedor = new ProveedorDTO
                {
                    Id =(int)((object[])lista[index])[1],
                    Clave = (int)((object[])lista[index])[6],
                    Nombre = ((object[])lista[index])[7].ToString(),
                    Direccion = (Direccion) (((object[]) lista[index])[2]),
                    Rfc = ((object[]) lista[index])[30].ToString() 
                };

                // The purchase and the detail share the same ProveedorDTO instance, so a later
                // change to one is seen through the other.
                detalle.Compra.Proveedor = detalle.Proveedor;

                // Column 16 holds the supplier's report-total group and can be null. When it is
                // null, TotalReporte is left unset.
                if (((object[])lista[index])[16] != null)
                {
                    detalle.Proveedor.TotalReporte = new TotalReporte
                    {
                        Clave = (int) ((object[]) lista[index])[16],
                        Nombre = ((object[]) lista[index])[17].ToString()
                    };
                }
                detalle.CXP = new CuentaDeCuentaPorPagar
                {
                    Clave = (int)((object[])lista[index])[5],
                    Nombre = ((object[])lista[index])[36] == null ? "" : ((object[])lista[index])[36].ToString()
                };
                
                // These amounts are parsed from their string form, so any numeric column type
                // works; a null becomes 0.
                detalle.Diferencia = ((object[])lista[index])[34] == null ? 0 :decimal.Parse( ((object[])lista[index])[34].ToString());
                detalle.ImporteFactura = ((object[])lista[index])[35] == null ? 0 :decimal.Parse(((object[])lista[index])[35].ToString());

                detalle.ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar
                {
                    NombreCorto = ((object[]) lista[index])[8] != null ? ((object[]) lista[index])[8].ToString():"",
                    Clave = int.Parse(((object[])lista[index])[27].ToString()),
                    Id = int.Parse(((object[])lista[index])[28].ToString())
                };
                detalle.DocuSerie = ((object[]) lista[index])[9] == null ? "" : ((object[])lista[index])[9].ToString();
                detalle.DocuNumero = (long) (((object[]) lista[index])[10]);
                detalle.MovimientoCXP = new MovimientoCXP
                {
                    Fecha = (DateTime) (((object[]) lista[index])[15]),
                    Empresa = new EmpresaDTO
                    {
                        Id = (int)((object[])lista[index])[11],
                        Clave = (int)((object[])lista[index])[12],
                        Nombre = ((object[])lista[index])[13].ToString()
                    },
                    TipoPoliza = new TipoPoliza
                    {
                       Clave = ((object[])lista[index])[18].ToString(),
                    },
                    Clave = (int)((object[])lista[index])[19],
                    Sucursal = new SucursalDTO
                    {
                        Clave = (int)((object[])lista[index])[20],
                        Nombre = ((object[])lista[index])[21].ToString()
                    }
                };

                if (((object[])lista[index])[14] != null)
                {
                    detalle.FechaVencimiento = (DateTime) (((object[]) lista[index])[14]);
                }

                // Column 33 decides the sign. When its text is "C", both amounts are negated; for
                // example, a charge of 150.00 becomes -150.00, and a missing credit becomes 0.
                // Otherwise the values are copied as they are.
                if (((object[]) lista[index])[33] != null)
                {
                    if(((object[]) lista[index])[33].ToString() == "C")
                    {
                        detalle.ImporteCargo = (decimal) (((object[]) lista[index])[22])*-1;
                        if (((object[]) lista[index])[24] != null) detalle.ImporteAbono = (decimal) (((object[]) lista[index])[24])*-1;
                        else detalle.ImporteAbono = 0;
                    }else
                    {
                        // In this branch only the charge is null-checked; the credit in column 24
                        // is cast directly.
                        detalle.ImporteCargo = ((object[]) lista[index])[22] == null ? 0 :(decimal) (((object[]) lista[index])[22]);
                        detalle.ImporteAbono = (decimal)(((object[]) lista[index])[24]);
                    }
                }

                detalle.CargoAbono = ((object[]) lista[index])[29] != null ? ((object[]) lista[index])[29].ToString() : "";

                if(((object[]) lista[index])[26] == null)
                {
                    detalle.FacturaProveedor = "";
                }else
                {
                    detalle.FacturaProveedor = ((object[]) lista[index])[26].ToString();
                }

                // The affected document's series is written only when present, so otherwise
                // DocuAfectaSerie keeps whatever value the new detail started with.
                if (((object[]) lista[index])[32] != null)
                {
                    detalle.DocuAfectaSerie = ((object[]) lista[index])[32].ToString();
                }
                detalle.DocuAfectaNumero = (long) (((object[]) lista[index])[33]);
                // Columns 37 and beyond are optional, so each one is read only when the row is
                // long enough. Only positive values are assigned; zero, negative or null values
                // leave the property at its default.
                if (((object[])lista[index]).Count() > 37)
                {
                    if (((object[])lista[index])[37] != null)
                    {
                        if ((decimal)((object[]) lista[index])[37] > 0) detalle.TipoCambio = (decimal) (((object[]) lista[index])[37]);
                    }
                }
                if (((object[])lista[index]).Count() > 39)
                {
                    if (((object[])lista[index])[39] != null)
                    {
                        if ((decimal)((object[]) lista[index])[39] > 0) detalle.IvaGrabado = (decimal) (((object[]) lista[index])[39]);
                    }
                }
                // The indices 40–43 follow the same rule: a 41-column row has no index 41, so
                // IvaRetenido, IsrRetenido and Ieps are not touched.
                int indiceSubtotal=40;
                if (((object[])lista[index]).Count() > indiceSubtotal)
                {
                    if (((object[])lista[index])[indiceSubtotal] != null)
                    {
                        if ((decimal)((object[]) lista[index])[indiceSubtotal] > 0) detalle.SubtotalGrabado = (decimal)(((object[]) lista[index])[indiceSubtotal]);
                    }
                }

                int indiceRetenidoIva=41;
                if (((object[])lista[index]).Count() > indiceRetenidoIva)
                {
                    if (((object[])lista[index])[indiceRetenidoIva] != null)
                    {
                        if ((decimal)((object[]) lista[index])[indiceRetenidoIva] > 0) detalle.IvaRetenido = (decimal)(((object[]) lista[index])[indiceRetenidoIva]);
                    }
                }

                int indiceRetenidoISR= 42;
                if (((object[])lista[index]).Count() > indiceRetenidoISR)
                {
                    if (((object[])lista[index])[indiceRetenidoISR] != null)
                    {
                        if ((decimal)((object[]) lista[index])[indiceRetenidoISR] > 0) detalle.IsrRetenido = (decimal)(((object[]) lista[index])[indiceRetenidoISR]);
                    }
                }

                int indexIeps = 43;
                if (((object[])lista[index]).Count() > indexIeps)
                {
                    if (((object[])lista[index])[indexIeps] != null)
                    {
                        if ((decimal)((object[]) lista[index])[indexIeps] > 0) detalle.Ieps = (decimal)(((object[]) lista[index])[indexIeps]);
                    }
                }


                // When the row refers to an affected document (number above zero), the detail
                // reports that document's series and number instead of its own. The original
                // values from columns 9 and 10 are lost at this point.
                if (detalle.DocuAfectaNumero > 0)
                {
                    detalle.DocuSerie = detalle.DocuAfectaSerie;
                    detalle.DocuNumero = detalle.DocuAfectaNumero;
                }

                // A row with more than 38 columns takes the supplier emission date from column 38
                // when it is present. A row with 38 or fewer columns (for example, exactly 38)
                // falls back to the movement date. A long row with a null column 38 leaves the
                // date unset.
                if (((object[])lista[index]).Count() > 38 )
                {
                    if (((object[])lista[index])[38] != null)
                    {
                        detalle.FechaEmisionProveedor = (DateTime) (((object[]) lista[index])[38]);
                    }
                }else
                    detalle.FechaEmisionProveedor = detalle.MovimientoCXP.Fecha;

                // This check must follow the fallback above, because it compares against
                // FechaEmisionProveedor. An unset nullable date formats as an empty string, so
                // only a real date that differs from the movement date replaces
                // MovimientoCXP.Fecha.
                if(UsarFechaFacturaProveedor)
                {
                    if (!string.IsNullOrEmpty(detalle.FechaEmisionProveedor.ToString()) && detalle.FechaEmisionProveedor != detalle.MovimientoCXP.Fecha)
                        detalle.MovimientoCXP.Fecha = (DateTime)detalle.FechaEmisionProveedor;
                }

                resultado.Add(detalle);
            }
            return resultado;
        }
    }
}
