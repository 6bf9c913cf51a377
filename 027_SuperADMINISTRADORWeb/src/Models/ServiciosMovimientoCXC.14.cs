/*
 * Turns the rows of a balance query into receivable-movement detail objects, and totals or
 * collects matching balance-analysis entries. ObtenerSaldosReporteNuevo gets a database service
 * from the Spring context and runs the given query in the current transaction of
 * sm.currentDataBase. It then maps each row by column position into a MovimientoCXCDetalle with
 * nested client, address, group, company, branch and currency objects. Two private helpers search
 * an AnalisisSaldoDTO list for entries that share a document series, number, client, company and
 * branch. One returns their Ids and the other a signed total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, Int32>, IServiciosMovimientoCXC
    {

        #region IServiciosMovimientoCXC Members


        /// <summary>
        /// Columns are read by position, so the query must return at least 90 columns in this
        /// order. The direct casts such as (int) and (decimal) throw if a column holds DBNull or a
        /// different type. Only noConsignados, mostrarMoneda and noEmpleados change the result.
        /// </summary>
        public IList<MovimientoCXCDetalle> ObtenerSaldosReporteNuevo(string hql, bool esAbono = false, bool noConsignados = false, bool soloPesos = false, bool mostrarMoneda = false, bool noEmpleados = false)
        {
            Spring.Context.IApplicationContext a = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)a.GetObject("ServiciosBaseDatos");
            IList<MovimientoCXCDetalle> list = new List<MovimientoCXCDetalle>();
            // The query text goes to the service unchanged and runs inside the open transaction of
            // the session's current database.
            var dtm = servBD.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), hql);
            foreach (System.Data.DataRow rn in dtm.Rows)
            {
                var x = new MovimientoCXCDetalle();
                // A null in column 0 sets Venta.Estado to true. Otherwise column 0 is kept as
                // FechaCancelacion and Estado is false.
                if (rn[0] == System.DBNull.Value)
                {
                    x.Venta = new VentaCXCDetalle { Estado = true };
                }
                else
                {
                    x.FechaCancelacion = (DateTime)rn[0];
                    x.Venta = new VentaCXCDetalle { Estado = false };
                }
                x.Cliente = new ClienteDTO
                {
                    Id = (int)rn[1],
                    Clave = (int)rn[20],
                    Nombre = rn[21].ToString(),
                    Direccion = new Direccion
                    {
                        Pais = (int)rn[2],
                        PaisNombre = rn[3].ToString(),
                        PaisNombreCorto = rn[4].ToString(),
                        CodigoPostal = rn[5].ToString(),
                        Calle = rn[6].ToString(),
                        Colonia = rn[7].ToString(),
                        Ciudad = rn[8].ToString(),
                        Municipio = rn[9].ToString(),
                        Estado = (int)rn[10],
                        EstadoNombre = rn[11].ToString(),
                        EntreCalle = rn[12].ToString(),
                        Telefono = rn[13].ToString(),
                        Internet = rn[14].ToString(),
                        NumeroInterior = rn[15].ToString(),
                        NumeroExterior = rn[16].ToString()
                    },
                    Rfc = rn[40].ToString()
                };
                // Venta and the detail share one ClienteDTO instance, so later edits to x.Cliente,
                // such as the consignee name and address, also appear through x.Venta.Cliente.
                x.Venta.Cliente = x.Cliente;
                // A seller is attached only when its key is above zero. Otherwise VendedorAsignado
                // is left as it is.
                if ((int)rn[17] > 0)
                {
                    x.Cliente.VendedorAsignado = new UsuarioDTO
                    {
                        Clave = (int)rn[17],
                        Nombre = rn[18].ToString()
                    };
                }
                x.CXC = new CuentaDeCuentaPorCobrar
                {
                    Clave = (int)rn[19],
                    Nombre = rn[51].ToString()
                };
                // The group and its type are built only when the group key in column 52 is above
                // zero.
                if ((int)rn[52] > 0)
                {
                    x.Cliente.Grupo = new Grupo
                    {
                        Clave = (int)rn[52],
                        Nombre = rn[53].ToString(),
                        GrupoTipo = new GrupoTipo
                        {
                            Clave = (int)rn[54],
                            Nombre = rn[55].ToString(),
                            Orden = (int)rn[56]
                        }
                    };
                }
                x.IdInterno = (long)rn[41];
                x.ConceptoCargoAbonoCXC = new ConceptoCargoAbonoCuentaPorCobrar
                {
                    NombreCorto = rn[88].ToString(),
                    Clave = (int)rn[86]
                };
                x.DocuSerie = rn[23].ToString();
                x.DocuNumero = (long)rn[24];
                x.MovimientoCXC = new MovimientoCXC
                {
                    Fecha = (DateTime)rn[29],
                    Empresa = new EmpresaDTO
                    {
                        Id = (int)rn[25],
                        Clave = (int)rn[26],
                        Nombre = rn[27].ToString()
                    },
                    TipoPoliza = new TipoPoliza
                    {
                        Clave = rn[32].ToString()
                    },
                    Clave = (int)rn[33],
                    Sucursal = new SucursalDTO
                    {
                        Clave = (int)rn[34],
                        Nombre = rn[35].ToString()
                    }
                };
                if (rn[28] != DBNull.Value)
                {
                    x.FechaVencimiento = (DateTime)rn[28];
                }
                x.ImporteCargo = (decimal)rn[36];
                x.ImporteAbonado = (decimal)rn[37];
                // ImporteAbono is never positive: 150 becomes -150, -20 stays -20, and null
                // becomes 0.
                x.ImporteAbono = rn[38] == DBNull.Value ? 0 : (decimal)rn[38] > 0 ? (decimal)rn[38] * -1 : (decimal)rn[38];
                // Because both signs end up negative above, EsNegativo keeps the original sign: it
                // is true only when column 38 was below zero (-20 gives true, while 150 or null
                // gives false).
                x.EsNegativo = (rn[38] == DBNull.Value ? 0 : (decimal)rn[38] > 0 ? 0 : (decimal)rn[38] < 0 ? 1 : 0) == 1;
                x.ImpMonedaExtranjera = (decimal)rn[58];
                x.Iva = (decimal)rn[60];
                x.SubTotal = (decimal)rn[61];
                if (rn[59] != DBNull.Value) x.Cliente.DatosContactoUno = rn[59].ToString();
                x.FormaPago = rn[63].ToString();
                // Any nonzero credit amount marks the row "A". A zero or null column 38 marks it
                // "C".
                x.CargoAbono = x.ImporteAbono != 0 ? "A" : "C";
                if (rn[42] != DBNull.Value) x.DocuAfectaSerie = rn[42].ToString();
                x.DocuAfectaNumero = (long)rn[43];
                x.Diferencia = (decimal)rn[44];
                x.ImporteFactura = (decimal)rn[45];
                // For the generic RFC, unless noConsignados is set, a positive consignee key
                // replaces the client key and name and adds " (Cons.)". Id still comes from column
                // 1. The suffix later triggers the address swap.
                if (x.Cliente.Rfc == "XAXX010101000" && !noConsignados && (int)rn[46] > 0)
                {
                    x.Cliente.Clave = (int)rn[46];
                    x.Cliente.Nombre = rn[47].ToString() + " (Cons.)";
                }
                x.FolioPago = rn[48].ToString();
                if (x.Cliente != null) { x.Cliente.SuspenderCredito = (bool)rn[49]; }
                // Column 63 feeds both the x.FormaPago text set earlier and this FormaPago object,
                // which is created only for a positive Id.
                if ((int)rn[62] > 0)
                    x.Cliente.FormaPago = new FormaPago { Id = (int)rn[62], Nombre = rn[63].ToString() };
                x.Cliente.LimiteCredito = (decimal)rn[64];
                // The currency is filled only when mostrarMoneda is set and the key is above zero.
                // Otherwise x.Moneda is not touched.
                if (mostrarMoneda)
                {
                    if ((int)rn[65] > 0)
                    {
                        x.Moneda = new Moneda();
                        x.Moneda.Clave = (int)rn[65];
                        x.Moneda.Nombre = rn[68].ToString();
                        x.Moneda.TipoMoneda = new TipoMoneda { Id = (int)rn[69] };
                    }
                }
                // When the movement affects another document, the row's own document is first
                // appended to FormaPago and then replaced by the affected one. For example, series
                // "P" number 12 affecting number 40 appends NombreCorto + " P12", and DocuNumero
                // becomes 40. Only the numbers are compared, so the append must come before the
                // overwrite.
                if (x.DocuAfectaNumero > 0)
                {
                    if (!(x.DocuNumero == x.DocuAfectaNumero))
                        x.FormaPago += x.ConceptoCargoAbonoCXC.NombreCorto + " " + x.DocuSerie + x.DocuNumero;
                    x.DocuSerie = x.DocuAfectaSerie;
                    x.DocuNumero = x.DocuAfectaNumero;
                }
                x.IdEmpresa = (int)rn[66];
                x.IdSucursal = (int)rn[67];
                // EsPPD is true for any value of column 70 other than 1.
                x.EsPPD = ((int)rn[70] == 1 ? 0 : 1) == 1;

                // The address is swapped for the consignee's address whenever the name contains "
                // (Cons.)". This includes a name read from column 21 that already held that text.
                if (x.Cliente.Nombre.IndexOf(" (Cons.)") != -1)
                {
                    x.Cliente.Direccion = new Direccion
                    {
                        Pais = (int)rn[71],
                        PaisNombre = rn[72].ToString(),
                        PaisNombreCorto = rn[73].ToString(),
                        CodigoPostal = rn[74].ToString(),
                        Calle = rn[75].ToString(),
                        Colonia = rn[76].ToString ()  ,
                        Ciudad = rn[77].ToString(),
                        Municipio = rn[78].ToString(),
                        Estado = (int)rn[79],
                        EstadoNombre = rn[80].ToString(),
                        EntreCalle = rn[81].ToString(),
                        Telefono = rn[82].ToString(),
                        Internet = rn[83].ToString(),
                        NumeroInterior = rn[84].ToString(),
                        NumeroExterior = rn[85].ToString()
                    };
                }
                // With noEmpleados set, a row is kept only when column 89 is null or empty.
                // DBNull.ToString() returns an empty string, so null counts as empty.
                if (!noEmpleados )
                {
                    list.Add(x);
                }
                else if (string.IsNullOrEmpty(rn[89].ToString()))
                {
                    list.Add(x);
                }
            }
            return list;
        }

        #endregion

        /// <summary>
        /// Returns the Ids of entries whose series must match exactly. The list comes back empty
        /// when nothing matches. After the first match, the first entry of another client ends the
        /// scan, so later matches for the same client are found only if the list is grouped by
        /// client.
        /// </summary>
        private IList<long> ObtenerSaldoAnalisisSAldoDTOIds(IList<AnalisisSaldoDTO> list, string serie, long folio, int idcliente, int idEmpresa, int idsucursal)
        {
            bool encontrado = false;
            var ids = new List<long>();
            foreach (var m in list)
            {
                if (m.DocuSerie == serie && m.DocuNumero == folio && m.ClienteId == idcliente && m.DocuSerie.ToUpper() == serie.ToUpper()
                    && m.IdEmpresa == idEmpresa && m.IdSucursal == idsucursal)
                {
                    ids.Add(m.Id);
                    encontrado = true;
                }
                if (m.ClienteId != idcliente && encontrado)
                {
                    break;
                }
            }
            return ids;
        }

        /// <summary>
        /// Sums ImporteMovimiento over matching entries and returns 0 when none match. Credit
        /// entries flagged EsNegativo are negated. For example, a "C" entry of 100 and an "A" entry
        /// of 30 with EsNegativo give 100 + (-30) = 70.
        /// </summary>
        private decimal ObtenerSaldoAnalisisSAldoDTO(IList<AnalisisSaldoDTO> list, string serie, long folio, int idcliente, int idEmpresa, int idsucursal)
        {
            decimal importeTotal = 0;
            bool encontrado = false;
            // The list is first narrowed to the requested client, so every entry of that client is
            // checked whatever its position in the list.
            var listComplet = list.Where(c => c.ClienteId == idcliente).Cast<AnalisisSaldoDTO>().ToList();
            foreach (var m in listComplet)
            {
                if (m.DocuSerie == serie && m.DocuNumero == folio && m.ClienteId == idcliente && m.DocuSerie.ToUpper() == serie.ToUpper()
                    && m.IdEmpresa == idEmpresa && m.IdSucursal == idsucursal)
                {
                    if (m.CargoAbono == "A" && m.EsNegativo)
                    {
                        importeTotal += (m.ImporteMovimiento * -1);
                    }
                    else
                    {
                        importeTotal += m.ImporteMovimiento;
                    }

                    encontrado = true;
                }
                if (m.ClienteId != idcliente && encontrado)
                {
                    break;
                }


            }
            return importeTotal;
        }
    }
}
