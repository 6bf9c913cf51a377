/*
 * Builds CargaEntrega delivery-load records from Venta sales and manages their detail rows through
 * NHibernate. ObtenerCargaEntrega turns one loaded sale into a CargaEntrega with an address,
 * detail lines, the article's unit conversions and a summed Volumen. ObtenerFacturas_old does the
 * same for every pending sale of a company and branch found by an HQL query. Both compute per-line
 * amounts with CalcularConversion, and ObtenerCargaEntrega calls ObtenerArticuloConversiones to
 * reload an article when soloSurtidas is set. ObtenerVentasConsulta rebuilds Venta objects from
 * flat projection rows, and EliminarDetalles bulk-deletes detail rows that a load no longer lists.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using NHibernate;
using NHibernate.Context;
using VelleLio.Infraestructure.Data;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Description resume for CargaEntregaDAO
    /// </summary>
    public class CargaEntregaDAO : GenericNHibernateDAO<CargaEntrega, long>, ICargaEntregaDAO
    {
        /// <summary>
        /// Only its idUsuario is read, by ObtenerFacturas_old, to find the Usuario whose profile
        /// can restrict the comprobante types listed.
        /// </summary>
        SessionManager sm = new SessionManager();

        public CargaEntregaDAO(string sf)
            : base(sf)
        {
        }

        /// <summary>
        /// Returns one CargaEntrega per sale that still has undelivered lines, ordered by
        /// FechaEmision. A sale qualifies if it belongs to the company and branch, is not
        /// cancelled, matches the delivery flag, is not a resguardo and is not of comprobante type
        /// 21. It must also be absent from ids and from any CargaEntrega whose CargaVehiculo has
        /// Estado 1.
        /// </summary>
        public List<CargaEntrega> ObtenerFacturas_old(string ids, int idEmpresa, int idSucursal, int entregarPorNuestraCuenta)
        {
            List<CargaEntrega> facturas = new List<CargaEntrega>();
            CargaEntrega cargaEntrega = new CargaEntrega();

            var usuario = new Usuario();
            var perfiles = "";
            // The Usuario is compared by identifier with sm.idUsuario, and only the first row
            // returned is used.
            ArrayList perfil = (ArrayList)FindObjectsByQuery(string.Format("from Usuario usuario where usuario = {0} ", sm.idUsuario));
            if (perfil.Count > 0)
            {
                usuario = (Usuario)perfil[0];
            }

            if (!string.IsNullOrEmpty(usuario.Perfil.TiposComprobantes))
            {
                // The profile's TiposComprobantes text goes into the IN clause as written; for
                // example, "1,3" gives "and vd.Venta.TipoComprobanteVenta.Clave in(1,3)".
                perfiles = string.Format("and vd.Venta.TipoComprobanteVenta.Clave in({0}) ", usuario.Perfil.TiposComprobantes);
            }

            // Only the first configuration for the company, branch and Tipo is used, because the
            // loop breaks at once. If it has non-empty TiposComprobantes, these replace the
            // profile filter. Its UnidadMedida later decides which conversions count toward
            // Volumen. ConfCargaEntrega stays null when there is no configuration.
            ArrayList configuracionCargaEntrega = (ArrayList)FindObjectsByQuery(string.Format("from ConfiguracionCargaEntrega conf where conf.IdEmpresa = {0} and conf.IdSucursal = {1} and conf.Tipo = {2}", idEmpresa, idSucursal, entregarPorNuestraCuenta));
            ConfiguracionCargaEntrega ConfCargaEntrega = null;
            foreach (var x in configuracionCargaEntrega)
            {
                ConfCargaEntrega = (ConfiguracionCargaEntrega)x;
                perfiles = string.IsNullOrEmpty(ConfCargaEntrega.TiposComprobantes) ? perfiles : string.Format("and vd.Venta.TipoComprobanteVenta.Clave in({0}) ", ConfCargaEntrega.TiposComprobantes);
                break;
            }

            if (!string.IsNullOrEmpty(ids))
            {
                long idValido;
                // Entries are trimmed, and any entry that does not parse as a long is dropped, so
                // " 4, x,9" becomes "4,9". If none parse, ids becomes empty and the exclusion
                // clause below is left out.
                ids = string.Join(",", ids.Split(',').Select(i => i.Trim()).Where(i => long.TryParse(i, out idValido)).ToArray());
            }

            // The subquery selects sales that have at least one line where Cantidad1 differs from
            // CantidadEntregada, and the outer query loads those whole Venta objects. Sales
            // already placed in a load whose vehicle has Estado 1 are excluded.
            ArrayList resultado = (ArrayList)FindObjectsByQuery("from Venta v where v.Id in (select vd.Venta.Id from VentaDetalle vd where 1=1 and vd.Cantidad1 <> vd.CantidadEntregada and vd.Venta.FechaCancelacion is null and vd.Venta.Empresa.Id = " + idEmpresa.ToString() + " and vd.Venta.Sucursal.Id = " + idSucursal.ToString() + " and vd.Venta.EntregarPorNuestraCuenta = " + entregarPorNuestraCuenta.ToString() + " and (v.EsResguardo is null or v.EsResguardo = 0) and vd.Venta.TipoComprobanteVenta.Clave <> 21 " + perfiles + ") " + (!string.IsNullOrEmpty(ids) ? "and v.Id not in (" + ids + ") " : "") + "and v.Id not in (select ce.ComprobanteId from CargaEntrega ce where ce.CargaVehiculo.Estado = 1) " + "order by v.FechaEmision ");
            foreach (Venta venta in resultado)
            {
                string nombre_region = "";
                string direccion_completa = "";
                // Region and address are taken from ConsignadoA first, then from Cliente. For a
                // branch transfer only the branch name fills Direccion, and Region stays empty.
                if (venta.ConsignadoA != null)
                {
                    if (venta.ConsignadoA.Region != null)
                    {
                        nombre_region = venta.ConsignadoA.Region.Nombre;
                    }
                    direccion_completa = venta.ConsignadoA.Direccion.DireccionFormatoReporte;
                }
                else if (venta.Cliente != null)
                {
                    if (venta.Cliente.Region != null)
                    {
                        nombre_region = venta.Cliente.Region.Nombre;
                    }
                    direccion_completa = venta.Cliente.Direccion.DireccionFormatoReporte;
                }
                else if (venta.SucursalTraspaso != null)
                {
                    direccion_completa = venta.SucursalTraspaso.Nombre;
                }

                // With no Cliente, the id and clave come from SucursalTraspaso, and the name gets
                // the prefix "Traspaso: ".
                var clienteId = venta.Cliente != null ? venta.Cliente.Id : venta.SucursalTraspaso.Id;
                var clienteClave = venta.Cliente != null ? venta.Cliente.Clave : venta.SucursalTraspaso.Clave;
                var clienteNombre = venta.Cliente != null ? venta.Cliente.Nombre : "Traspaso: " + venta.SucursalTraspaso.Nombre;

                // SerieFolio joins the serie and folio: Serie "A" with Folio 120 gives "A120", and
                // a null or empty Serie gives "120".
                cargaEntrega = new CargaEntrega()
                {
                    ComprobanteId = venta.Id,
                    FechaHora = venta.FechaEmision.Value,
                    ClienteId = clienteId,
                    ClienteClave = clienteClave,
                    ClienteNombre = clienteNombre,
                    SerieFolio = string.Format("{0}{1}", string.IsNullOrEmpty(venta.Serie) ? "" : venta.Serie, venta.Folio),
                    Region = nombre_region,
                    Direccion = direccion_completa,
                    UnidadMedidaMostrar = ConfCargaEntrega != null ? ConfCargaEntrega.UnidadMedida != null ? ConfCargaEntrega.UnidadMedida : null : null,
                };

                int ordenInt = 1;
                Decimal volumen_fac = 0;
                foreach (VentaDetalle detalle in venta.Detalle)
                {
                    // Only lines with quantity left become detail rows, and both Cantidad and
                    // CantidadOriginal hold the remainder, so 10 ordered with 4 delivered gives 6.
                    // The line's second unit is used when set, otherwise the first.
                    if (detalle.Cantidad1 != detalle.CantidadEntregada)
                    {

                        CargaEntregaDetalle d = new CargaEntregaDetalle()
                        {
                            ComprobanteDetalleId = detalle.Id,
                            Articulo = detalle.Articulo,
                            Cantidad = detalle.Cantidad1 - detalle.CantidadEntregada,
                            CantidadOriginal = detalle.Cantidad1 - detalle.CantidadEntregada,
                            Orden = ordenInt,
                            UnidadMedida = detalle.UnidadMedida2 != null ? detalle.UnidadMedida2 : detalle.UnidadMedida1,
                        };

                        d.ConversionOpcion = detalle.Articulo.OpcionConversion1;

                        // Reflection walks conversion slots 1 to 4, so Conversion{i},
                        // ValorConversion{i}, ConversionUnidad{i} and ConversionValor{i} must
                        // exist under exactly these names. Each slot whose unit is set is copied
                        // into the detail.
                        for (int i = 1; i < 5; i++)
                        {
                            if (detalle.Articulo.GetType().GetProperty("Conversion" + i.ToString()).GetValue(detalle.Articulo, null) != null)
                            {
                                var convert = detalle.Articulo.GetType().GetProperty("Conversion" + i.ToString()).GetValue(detalle.Articulo, null);
                                d.GetType().GetProperty("ConversionUnidad" + i.ToString()).SetValue(d, convert, null);

                                Decimal valorConversion = Convert.ToDecimal(detalle.Articulo.GetType().GetProperty("ValorConversion" + i.ToString()).GetValue(detalle.Articulo, null));
                                d.GetType().GetProperty("ConversionValor" + i.ToString()).SetValue(d, valorConversion, null);

                                // The single OpcionConversion1 flag decides whether to multiply or
                                // divide for all four slots.
                                decimal calculoConversion = CalcularConversion(d.ConversionOpcion, d.Cantidad, valorConversion);

                                if (ConfCargaEntrega != null)
                                {
                                    // Only a slot whose unit Id equals the configuration's
                                    // UnidadMedida Id adds to Volumen; for example, 6 units,
                                    // factor 2.5 and the multiply option add 15. Without a
                                    // configuration, Volumen stays 0.
                                    if (Convert.ToInt32(convert.GetType().GetProperty("Id").GetValue(convert, null)) == ConfCargaEntrega.UnidadMedida.Id)
                                    {
                                        volumen_fac += calculoConversion;
                                    }
                                }
                            }
                        }
                        cargaEntrega.Detalle.Add(d);
                    }
                }

                cargaEntrega.Volumen = volumen_fac;

                facturas.Add(cargaEntrega);
            }
            return facturas;
        }

        public List<CargaEntrega> ObtenerFacturas(string ids, int idEmpresa, int idSucursal, int entregarPorNuestraCuenta)
        {
            return null;
        }

        /// <summary>
        /// Builds one CargaEntrega from a sale that is already loaded, with um stored as
        /// UnidadMedidaMostrar. With soloSurtidas false, only lines with quantity left are taken,
        /// each at its remainder. With soloSurtidas true, every line is taken at its full
        /// Cantidad1, and its article conversions are reloaded from the database.
        /// </summary>
        public CargaEntrega ObtenerCargaEntrega(Venta v, UnidadMedida um = null, bool soloSurtidas = false)
        {
            string region = "";
            string direccion_completa = "";
            string estado = "";
            string ciudad = "";
            string municipio = "";
            string colonia = "";
            string cp = "";

            // The address is taken from DireccionFacturacion when set, then from ConsignadoA, then
            // from Cliente, and for a transfer only the branch name is used. Region is filled only
            // by the ConsignadoA and Cliente branches, and with DireccionFacturacion it stays
            // empty.
            if(v.DireccionFacturacion != null){
                direccion_completa = v.DireccionFacturacion.DireccionFormatoReporte;
                estado = v.DireccionFacturacion.EstadoNombre;
                ciudad = v.DireccionFacturacion.Ciudad;
                municipio = v.DireccionFacturacion.Municipio;
                colonia = v.DireccionFacturacion.Colonia;
                cp = v.DireccionFacturacion.CodigoPostal;
            }
            else if (v.ConsignadoA != null)
            {
                if (v.ConsignadoA.Region != null)
                {
                    region = v.ConsignadoA.Region.Nombre;
                }
                direccion_completa = v.ConsignadoA.Direccion.DireccionFormatoReporte;
                estado = v.ConsignadoA.Direccion.EstadoNombre;
                ciudad = v.ConsignadoA.Direccion.Ciudad;
                municipio = v.ConsignadoA.Direccion.Municipio;
                colonia = v.ConsignadoA.Direccion.Colonia;
                cp = v.ConsignadoA.Direccion.CodigoPostal;
            }
            else if (v.Cliente != null)
            {
                if (v.Cliente.Region != null)
                {
                    region = v.Cliente.Region.Nombre;
                }
                direccion_completa = v.Cliente.Direccion.DireccionFormatoReporte;
                estado = v.Cliente.Direccion.EstadoNombre;
                ciudad = v.Cliente.Direccion.Ciudad;
                municipio = v.Cliente.Direccion.Municipio;
                colonia = v.Cliente.Direccion.Colonia;
                cp = v.Cliente.Direccion.CodigoPostal;
            }
            else if (v.SucursalTraspaso != null)
            {
                direccion_completa = v.SucursalTraspaso.Nombre;
            }

            var clienteId = v.Cliente != null ? v.Cliente.Id : v.SucursalTraspaso.Id;
            var clienteClave = v.Cliente != null ? v.Cliente.Clave : v.SucursalTraspaso.Clave;
            // With no Cliente, the name is the comprobante type name plus " a " plus a target. The
            // target is the copied document's serie and folio when FolioDocumentoCopia is
            // positive, otherwise the transfer branch name: type "X", serie "B" and folio 15 give
            // "X a B15".
            var clienteNombre = v.Cliente != null ? v.Cliente.Nombre : v.TipoComprobanteVenta.Nombre + " a " + (v.FolioDocumentoCopia > 0 ? v.SerieDocumentoCopia + v.FolioDocumentoCopia : v.SucursalTraspaso.Nombre);

            // SerieFolioOrigen joins SerieDocumentoCopia and FolioDocumentoCopia in the same way
            // SerieFolio joins Serie and Folio.
            CargaEntrega cargaEntrega = new CargaEntrega()
            {
                ComprobanteId = v.Id,
                FechaHora = v.FechaEmision.Value,
                ClienteId = clienteId,
                ClienteClave = clienteClave,
                ClienteNombre = clienteNombre,
                SerieFolio = string.Format("{0}{1}", string.IsNullOrEmpty(v.Serie) ? "" : v.Serie, v.Folio),
                SerieFolioOrigen = string.Format("{0}{1}", string.IsNullOrEmpty(v.SerieDocumentoCopia) ? "" : v.SerieDocumentoCopia, v.FolioDocumentoCopia),
                Region = region,
                Direccion = direccion_completa,
                UnidadMedidaMostrar = um,
                Estado = estado,
                Ciudad = ciudad,
                Municipio = municipio,
                Colonia = colonia,
                CodigoPostal = cp,
                TextoComentario = v.TextoComentario
            };

                int ordenInt = 1;
            Decimal volumen_fac = 0;
            foreach (VentaDetalle detalle in v.Detalle)
            {
                // This condition reduces to soloSurtidas or a line with quantity still
                // undelivered.
                if ((detalle.Cantidad1 != detalle.CantidadEntregada && !soloSurtidas) || soloSurtidas)
                {

                    CargaEntregaDetalle d = new CargaEntregaDetalle()
                    {
                        ComprobanteDetalleId = detalle.Id,
                        Articulo = detalle.Articulo,
                        Cantidad = soloSurtidas ? detalle.Cantidad1 : detalle.Cantidad1 - detalle.CantidadEntregada,
                        CantidadOriginal = soloSurtidas ? detalle.Cantidad1 : detalle.Cantidad1 - detalle.CantidadEntregada,
                        Orden = ordenInt,
                        UnidadMedida = (detalle.UnidadMedida2 != null ? detalle.UnidadMedida2 : detalle.UnidadMedida1),
                        OtrasConversiones = detalle.OtrasConversiones
                    };

                    // d.Articulo has already captured the previous article object, so the reload
                    // affects only the conversion values read below. The reload also replaces
                    // Articulo on the sale line itself.
                    if (soloSurtidas)
                    {
                        detalle.Articulo = ObtenerArticuloConversiones(detalle.Articulo.Id);
                    }

                    d.ConversionOpcion = detalle.Articulo.OpcionConversion1;

                    // Slots are copied exactly as in ObtenerFacturas_old, using the same
                    // OpcionConversion1 flag for every slot.
                    for (int i = 1; i < 5; i++)
                    {
                        if (detalle.Articulo.GetType().GetProperty("Conversion" + i.ToString()).GetValue(detalle.Articulo, null) != null)
                        {
                            var convert = detalle.Articulo.GetType().GetProperty("Conversion" + i.ToString()).GetValue(detalle.Articulo, null);
                            d.GetType().GetProperty("ConversionUnidad" + i.ToString()).SetValue(d, convert, null);

                            Decimal valorConversion = Convert.ToDecimal(detalle.Articulo.GetType().GetProperty("ValorConversion" + i.ToString()).GetValue(detalle.Articulo, null));
                            d.GetType().GetProperty("ConversionValor" + i.ToString()).SetValue(d, valorConversion, null);

                            decimal calculoConversion = CalcularConversion(d.ConversionOpcion, d.Cantidad, valorConversion);

                            // Here any slot with a unit adds to Volumen whenever um is given,
                            // whatever that unit is. When um is null, nothing is added.
                            if (um != null)
                            {
                                volumen_fac += calculoConversion;
                            }
                        }
                    }
                    cargaEntrega.Detalle.Add(d);
                }
            }

            cargaEntrega.EsVentaComercioElectronico = v.DesdeEcommerce;
            // If the conversions added nothing, including when um is null or the article has no
            // units, Volumen falls back to the sale's TotalTKL.
            volumen_fac = volumen_fac == 0 ? v.TotalTKL : volumen_fac;
            cargaEntrega.Volumen = volumen_fac;

            // The route distance and duration, in both text and value form, are copied from the
            // sale unchanged.
            cargaEntrega.CadenaDistanciaRuta = v.CadenaDistanciaRuta;
            cargaEntrega.DistanciaRuta = v.DistanciaRuta;
            cargaEntrega.CadenaDuracionRuta = v.CadenaDuracionRuta;
            cargaEntrega.DuracionRuta = v.DuracionRuta;

            return cargaEntrega;
        }

        /// <summary>
        /// Loads one ArticuloServicio by Id as a flat HQL projection and rebuilds an ArticuloDTO
        /// with its four factors, the option flag and up to four UnidadMedida. If no row comes
        /// back, or the Id read is not positive, an empty ArticuloDTO is returned rather than null.
        /// </summary>
        public ArticuloDTO ObtenerArticuloConversiones(long id)
        {
            ArticuloDTO articulo = new ArticuloDTO();
            // Each coalesce turns a missing conversion unit into Id 0, Clave 0 and an empty name,
            // so every unit column can be converted without null checks.
            var resultado = (ArrayList)FindObjectsByQuery("select art.Id,art.Clave,art.Nombre,art.ValorConversion1,art.ValorConversion2,art.ValorConversion3,art.ValorConversion4,art.OpcionConversion1,coalesce((Select umc1.Id from UnidadMedida umc1 where umc1.Id = art.Conversion1.Id),0),coalesce((Select umc1.Clave from UnidadMedida umc1 where umc1.Id = art.Conversion1.Id),0),coalesce((Select umc1.Nombre from UnidadMedida umc1 where umc1.Id = art.Conversion1.Id),''),coalesce((Select umc2.Id from UnidadMedida umc2 where umc2.Id = art.Conversion2.Id),0),coalesce((Select umc2.Clave from UnidadMedida umc2 where umc2.Id = art.Conversion2.Id),0),coalesce((Select umc2.Nombre from UnidadMedida umc2 where umc2.Id = art.Conversion2.Id),''),coalesce((Select umc3.Id from UnidadMedida umc3 where umc3.Id = art.Conversion3.Id),0),coalesce((Select umc3.Clave from UnidadMedida umc3 where umc3.Id = art.Conversion3.Id),0),coalesce((Select umc3.Nombre from UnidadMedida umc3 where umc3.Id = art.Conversion3.Id),''),coalesce((Select umc4.Id from UnidadMedida umc4 where umc4.Id = art.Conversion4.Id),0),coalesce((Select umc4.Clave from UnidadMedida umc4 where umc4.Id = art.Conversion4.Id),0),coalesce((Select umc4.Nombre from UnidadMedida umc4 where umc4.Id = art.Conversion4.Id),'')From ArticuloServicio art where art.Id = " + id.ToString());
            // Columns 0 to 2 are Id, Clave and Nombre, 3 to 6 are ValorConversion1 to 4, and 7 is
            // OpcionConversion1. Each conversion unit then takes three columns (Id, Clave,
            // Nombre), starting at 8, 11, 14 and 17.
            foreach (object[] p_venta in resultado)
            {
                if (Convert.ToInt64(p_venta.GetValue(0)) > 0)
                {
                    articulo = new ArticuloDTO()
                    {
                        Id = Convert.ToInt64(p_venta.GetValue(0)),
                        Clave = p_venta.GetValue(1).ToString(),
                        Nombre = p_venta.GetValue(2).ToString(),
                        ValorConversion1 = Convert.ToDecimal(p_venta.GetValue(3)),
                        ValorConversion2 = Convert.ToDecimal(p_venta.GetValue(4)),
                        ValorConversion3 = Convert.ToDecimal(p_venta.GetValue(5)),
                        ValorConversion4 = Convert.ToDecimal(p_venta.GetValue(6)),
                        OpcionConversion1 = Convert.ToBoolean(p_venta.GetValue(7)),
                    };

                    // A unit is attached only when its Id is positive, so a coalesced 0 leaves
                    // that ConversionN unset.
                    if (Convert.ToInt32(p_venta.GetValue(8)) > 0)
                    {
                        articulo.Conversion1 = new UnidadMedida()
                        {
                            Id = Convert.ToInt32(p_venta.GetValue(8)),
                            Clave = Convert.ToInt32(p_venta.GetValue(9)),
                            Nombre = p_venta.GetValue(10).ToString(),
                        };
                    }

                    if (Convert.ToInt32(p_venta.GetValue(11)) > 0)
                    {
                        articulo.Conversion2 = new UnidadMedida()
                        {
                            Id = Convert.ToInt32(p_venta.GetValue(11)),
                            Clave = Convert.ToInt32(p_venta.GetValue(12)),
                            Nombre = p_venta.GetValue(13).ToString(),
                        };
                    }

                    if (Convert.ToInt32(p_venta.GetValue(14)) > 0)
                    {
                        articulo.Conversion3 = new UnidadMedida()
                        {
                            Id = Convert.ToInt32(p_venta.GetValue(14)),
                            Clave = Convert.ToInt32(p_venta.GetValue(15)),
                            Nombre = p_venta.GetValue(16).ToString(),
                        };
                    }

                    if (Convert.ToInt32(p_venta.GetValue(17)) > 0)
                    {
                        articulo.Conversion4 = new UnidadMedida()
                        {
                            Id = Convert.ToInt32(p_venta.GetValue(17)),
                            Clave = Convert.ToInt32(p_venta.GetValue(18)),
                            Nombre = p_venta.GetValue(19).ToString(),
                        };
                    }
                   
                }
            }
            return articulo;
        }

        /// <summary>
        /// Groups flat projection rows into Venta objects, adding one VentaDetalle per row. The
        /// rows must be ordered by sale Id, because a sale is closed whenever column 0 changes, and
        /// a sale whose rows are split apart would appear twice. An empty input yields an empty
        /// list.
        /// </summary>
        private List<Venta> ObtenerVentasConsulta(ArrayList resultadoConsulta)
        {
            Venta venta = new Venta();
            List<Venta> ventas = new List<Venta>();
            foreach (object[] p_venta in resultadoConsulta)
            {
                // A change of sale Id adds the previous sale to the list only if its Id was
                // positive, then starts a fresh Venta with the header columns 0 to 33.
                if (venta.Id != Convert.ToInt64(p_venta.GetValue(0)))
                {
                    if (venta.Id > 0)
                    {
                        ventas.Add(venta);
                        venta = new Venta();
                    }

                    venta.Id = Convert.ToInt64(p_venta.GetValue(0));

                    // Each optional part is built only when its id column is positive, so a 0 from
                    // the query means the part is absent. ConsignadoA uses columns 1 to 13,
                    // Cliente 14 to 27 and the transfer branch 28 to 30.
                    if (Convert.ToInt32(p_venta.GetValue(1)) > 0)
                    {
                        venta.ConsignadoA = new ConsignadoA()
                        {
                            Id = Convert.ToInt32(p_venta.GetValue(1)),
                            Nombre = p_venta.GetValue(2).ToString(),
                        };

                        if (Convert.ToInt32(p_venta.GetValue(3)) > 0)
                        {
                            venta.ConsignadoA.Region = new Region()
                            {
                                Id = Convert.ToInt32(p_venta.GetValue(3)),
                                Nombre = p_venta.GetValue(4).ToString(),
                            };
                        }

                        if (Convert.ToInt32(p_venta.GetValue(5)) > 0)
                        {
                            venta.ConsignadoA.Direccion = new Direccion()
                            {
                                Id = Convert.ToInt32(p_venta.GetValue(5)),
                                Calle = p_venta.GetValue(6).ToString(),
                                NumeroExterior = p_venta.GetValue(7).ToString(),
                                NumeroInterior = p_venta.GetValue(8).ToString(),
                                Colonia = p_venta.GetValue(9).ToString(),
                                Ciudad = p_venta.GetValue(10).ToString(),
                                Municipio = p_venta.GetValue(11).ToString(),
                                EstadoNombre = p_venta.GetValue(12).ToString(),
                                CodigoPostal = p_venta.GetValue(13).ToString(),
                            };
                        }
                    }

                    if (Convert.ToInt32(p_venta.GetValue(14)) > 0)
                    {
                        venta.Cliente = new ClienteDTO()
                        {
                            Id = Convert.ToInt32(p_venta.GetValue(14)),
                            Clave = Convert.ToInt32(p_venta.GetValue(15)),
                            Nombre = p_venta.GetValue(16).ToString(),
                        };
                        if (Convert.ToInt32(p_venta.GetValue(17)) > 0)
                        {

                            venta.Cliente.Region = new Region()
                            {
                                Id = Convert.ToInt32(p_venta.GetValue(17)),
                                Nombre = p_venta.GetValue(18).ToString(),
                            };
                        }

                        if (Convert.ToInt32(p_venta.GetValue(19)) > 0)
                        {
                            venta.Cliente.Direccion = new Direccion()
                            {
                                Id = Convert.ToInt32(p_venta.GetValue(19)),
                                Calle = p_venta.GetValue(20).ToString(),
                                NumeroExterior = p_venta.GetValue(21).ToString(),
                                NumeroInterior = p_venta.GetValue(22).ToString(),
                                Colonia = p_venta.GetValue(23).ToString(),
                                Ciudad = p_venta.GetValue(24).ToString(),
                                Municipio = p_venta.GetValue(25).ToString(),
                                EstadoNombre = p_venta.GetValue(26).ToString(),
                                CodigoPostal = p_venta.GetValue(27).ToString(),
                            };
                        }
                    }

                    if (Convert.ToInt32(p_venta.GetValue(28)) > 0)
                    {
                        venta.SucursalTraspaso = new SucursalDTO()
                        {
                            Id = Convert.ToInt32(p_venta.GetValue(28)),
                            Clave = Convert.ToInt32(p_venta.GetValue(29)),
                            Nombre = p_venta.GetValue(30).ToString(),
                        };
                    }

                    // Columns 31 to 33 give the emission date, serie and folio, and are read only
                    // on the first row of each sale.
                    venta.FechaEmision = Convert.ToDateTime(p_venta.GetValue(31));
                    venta.Serie = p_venta.GetValue(32).ToString();
                    venta.Folio = Convert.ToInt32(p_venta.GetValue(33));
                }

                // Every row, including the first row of a sale, adds one detail. It uses columns
                // 34 to 36 for the line Id and quantities, 37 to 42 for two units, and 43 to 62
                // for the article with its conversions.
                VentaDetalle detalle = new VentaDetalle()
                {
                    Id = Convert.ToInt64(p_venta.GetValue(34)),
                };

                detalle.Cantidad1 = Convert.ToDecimal(p_venta.GetValue(35));
                detalle.CantidadEntregada = Convert.ToDecimal(p_venta.GetValue(36));

                if (Convert.ToInt32(p_venta.GetValue(37)) > 0)
                {
                    detalle.UnidadMedida1 = new UnidadMedida()
                    {
                        Id = Convert.ToInt32(p_venta.GetValue(37)),
                        Clave = Convert.ToInt32(p_venta.GetValue(38)),
                        Nombre = p_venta.GetValue(39).ToString(),
                    };
                }

                if (Convert.ToInt32(p_venta.GetValue(40)) > 0)
                {
                    detalle.UnidadMedida2 = new UnidadMedida()
                    {
                        Id = Convert.ToInt32(p_venta.GetValue(40)),
                        Clave = Convert.ToInt32(p_venta.GetValue(41)),
                        Nombre = p_venta.GetValue(42).ToString(),
                    };
                }

                if (Convert.ToInt64(p_venta.GetValue(43)) > 0)
                {
                    var articulo = new ArticuloDTO()
                    {
                        Id = Convert.ToInt64(p_venta.GetValue(43)),
                        Clave = p_venta.GetValue(44).ToString(),
                        Nombre = p_venta.GetValue(45).ToString(),
                        ValorConversion1 = Convert.ToDecimal(p_venta.GetValue(46)),
                        ValorConversion2 = Convert.ToDecimal(p_venta.GetValue(47)),
                        ValorConversion3 = Convert.ToDecimal(p_venta.GetValue(48)),
                        ValorConversion4 = Convert.ToDecimal(p_venta.GetValue(49)),
                        OpcionConversion1 = Convert.ToBoolean(p_venta.GetValue(50)),
                    };

                    if (Convert.ToInt32(p_venta.GetValue(51)) > 0)
                    {
                        articulo.Conversion1 = new UnidadMedida()
                        {
                            Id = Convert.ToInt32(p_venta.GetValue(51)),
                            Clave = Convert.ToInt32(p_venta.GetValue(52)),
                            Nombre = p_venta.GetValue(53).ToString(),
                        };
                    }

                    if (Convert.ToInt32(p_venta.GetValue(54)) > 0)
                    {
                        articulo.Conversion2 = new UnidadMedida()
                        {
                            Id = Convert.ToInt32(p_venta.GetValue(54)),
                            Clave = Convert.ToInt32(p_venta.GetValue(55)),
                            Nombre = p_venta.GetValue(56).ToString(),
                        };
                    }

                    if (Convert.ToInt32(p_venta.GetValue(57)) > 0)
                    {
                        articulo.Conversion3 = new UnidadMedida()
                        {
                            Id = Convert.ToInt32(p_venta.GetValue(57)),
                            Clave = Convert.ToInt32(p_venta.GetValue(58)),
                            Nombre = p_venta.GetValue(59).ToString(),
                        };
                    }

                    if (Convert.ToInt32(p_venta.GetValue(60)) > 0)
                    {
                        articulo.Conversion4 = new UnidadMedida()
                        {
                            Id = Convert.ToInt32(p_venta.GetValue(60)),
                            Clave = Convert.ToInt32(p_venta.GetValue(61)),
                            Nombre = p_venta.GetValue(62).ToString(),
                        };
                    }

                    detalle.Articulo = articulo;
                }

                // The delivery flag is read from every row, so the last row of a sale sets it.
                venta.EntregarPorNuestraCuenta = Convert.ToBoolean(p_venta.GetValue(63));

                // The Detail list is created on the first detail in case the new Venta starts
                // without one.
                if (venta.Detalle == null)
                {
                    venta.Detalle = new List<VentaDetalle>();
                }
                venta.Detalle.Add(detalle);

            }

            // Sales are added only when the next one begins, so the final sale is added here after
            // the loop.
            if (venta.Id > 0)
            {
                ventas.Add(venta);
            }

            return ventas;
        }

        /// <summary>
        /// With opcion true the quantity is multiplied by the factor, otherwise it is divided: 6
        /// and 2.5 give 15 or 2.4. A zero factor in divide mode returns 0 instead of throwing
        /// DivideByZeroException.
        /// </summary>
        public decimal CalcularConversion(bool opcion, decimal cantidad, decimal valorConversion)
        {
            decimal calculoConversion = 0;
            if (opcion == true)
            {
                calculoConversion = cantidad * valorConversion;
            }
            else
            {
                calculoConversion = valorConversion != 0 ? cantidad / valorConversion : 0;
            }

            return calculoConversion;
        }

        /// <summary>
        /// Bulk-deletes the CargaEntregaDetalle rows of this load whose Id is not in
        /// entity.Detalle; for example, load 8 with details 2 and 5 adds "and ced.Id not in (2,5)".
        /// A null or empty list removes every detail row of the load.
        /// </summary>
        public void EliminarDetalles(CargaEntrega entity)
        {
            CargaEntregaDetalle detalles = new CargaEntregaDetalle();
            string hql = string.Format("delete CargaEntregaDetalle ced where ced.CargaEntrega.Id = {0} ", entity.Id);
            if (entity.Detalle != null && entity.Detalle.Count > 0)
            {
                hql += string.Format("and ced.Id not in ({0}) ", string.Join<long>(",", entity.Detalle.Select(f => f.Id).ToArray()));
            }
            
            try
            {
                _sf.GetCurrentSession().CreateQuery(hql).ExecuteUpdate();
            }
            catch
            {
                // Any failure of the delete is rethrown as VelleLioException with this fixed
                // message, and the inner exception is not kept.
                throw new VelleLioException("No se puede eliminar el detalle ya que tiene relación con otro módulo.");
            }
        }
    }
}
