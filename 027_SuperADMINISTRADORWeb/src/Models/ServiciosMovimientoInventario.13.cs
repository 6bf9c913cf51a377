/*
 * Turns positional rows of inventory-movement detail data into MovimientoInventarioDetalle
 * objects, and copies edited details onto stored ones while flagging whether anything changed.
 * LlenadoMovimientoInventarioDetalle reads a fixed index layout from the row, gets services from
 * the Spring context by name, and calls three private helpers. Each helper parses one packed
 * string column, where '~' separates entries and '¬' separates fields within an entry, into a
 * child list. AsignarDetalleInv compares a stored detail with the edited one, copies the editable
 * fields, and updates the user and automatic-movement flags. A reverse array conversion and a
 * data-access pass-through complete the class.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using Spring.Objects.Factory;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>,
                                                 IServiciosMovimientoInventario
    {
        /// <summary>
        /// Fills objDetail from row by index: 0 inventory account, 1 article, 2 concept id, 3–4
        /// voucher series and folio, 5–10 quantities, unit costs and amounts, 11 second quantity,
        /// 12/19/21 packed child lists, 13 Id, 14–18 origin/destination data and reference, 20
        /// supplier, 22–25 accounting data, 26 activity. Indexes 16, 19, 20, 21 and 26 are read
        /// with no length check, so the row needs at least 27 entries. The incoming hora argument
        /// is never used because it is replaced with the current time.
        /// </summary>
        public void LlenadoMovimientoInventarioDetalle(MovimientoInventarioDetalle objDetail, Array row, Boolean TipoMovimientoManual, Int32 idUsuarioSession,string fecha="",string hora="")
        {

            var appContext = ContextRegistry.GetContext();
  

            // A supplier whose Id is 0 stands for "none" and is stored as null. Index 20 itself
            // must hold a ProveedorDTO, or the cast or the .Id access fails.
            objDetail.Proveedor = ((ProveedorDTO)row.GetValue(20)).Id == 0 ? null : (ProveedorDTO)row.GetValue(20);
            objDetail.CuentaInventario = (CuentaInventario)row.GetValue(0);
            IServiciosArticuloServicio serviciosArticuloServicio =
                    (IServiciosArticuloServicio)appContext.GetObject("ServiciosArticuloServicio");
            // The article is loaded again from the service so that the DTO from the row gets its
            // handling flags, which the later helpers and callers depend on.
            var articulo = serviciosArticuloServicio.FindById(((ArticuloDTO)row.GetValue(1)).Id);
            objDetail.ArticuloServicio = (ArticuloDTO)row.GetValue(1);
            if (objDetail.ArticuloServicio != null && articulo != null)
            {
                objDetail.ArticuloServicio.ManejoInfoAduanera = articulo.ManejoInfoAduanera;
                objDetail.ArticuloServicio.ManejoSerie = articulo.ManejoSerie;
                objDetail.ArticuloServicio.ManejoCostoIdentificado = articulo.ManejoCostoIdentificado;
            }

            IServiciosConceptoEntradaSalida serviciosConcepto = (IServiciosConceptoEntradaSalida)appContext.GetObject("ServiciosConceptoEntradaSalida");

            // Index 2 holds only the concept id, so the full concept is loaded here. Its Clave
            // drives CargoAbono, and the lot helper copies the concept onto each lot.
            objDetail.ConceptoEntradaSalida = serviciosConcepto.FindById(Convert.ToInt32(row.GetValue(2)));
            objDetail.ComprobanteSerie = row.GetValue(3).ToString();
            objDetail.ComprobanteFolio = long.Parse(row.GetValue(4).ToString());
            // These are unboxing casts, so each index must hold a boxed decimal. An int or a
            // string there throws InvalidCastException, unlike index 11, which goes through
            // Convert.ToDecimal.
            objDetail.CantidadCompra = (decimal)row.GetValue(5);
            objDetail.CostoUnitarioCompra = (decimal)row.GetValue(7);
            objDetail.ImporteCargo = (decimal)row.GetValue(9);

            objDetail.CantidadVenta = (decimal)row.GetValue(6);
            objDetail.CostoUnitarioVenta = (decimal)row.GetValue(8);
            objDetail.ImporteAbono = (decimal)row.GetValue(10);

            //Obteniendo Factor de conversion como lo obteniar el SP
            if (objDetail.ArticuloServicio.UnidadVentaCompra.HasValue)
            {
                // A null UnidadVentaCompra falls back to a factor of 1, so quantities stay
                // unscaled.
                objDetail.FactorConversion = objDetail.ArticuloServicio.UnidadVentaCompra.Value;
            }
            else
            {
                objDetail.FactorConversion = 1;
            }


            var idTiposConceptosEntradas = objDetail.ConceptoEntradaSalida.Clave;
            // Clave ranges set the side of the entry: 1–100 and 201–300 give "C", and 101–200
            // gives "A". For example, 150 gives "A" and 250 gives "C". Any other value, such as 0
            // or 301, leaves CargoAbono as it was.
            if ((idTiposConceptosEntradas > 0 && idTiposConceptosEntradas <= 100) || (idTiposConceptosEntradas > 200 && idTiposConceptosEntradas <= 300))
                objDetail.CargoAbono = "C";
            else if (idTiposConceptosEntradas > 100 && idTiposConceptosEntradas <= 200)
                objDetail.CargoAbono = "A";

            objDetail.CantidadDos = Convert.ToDecimal(row.GetValue(11));

            //Llenando Lista de Articulos Indentificados

            LlenadodeListaArticulosIndentificados(objDetail, row);
            // These helpers run only after ArticuloServicio and ConceptoEntradaSalida are set. The
            // identified-article helper reads the article's ManejoInfoAduanera flag, and the lot
            // helper copies the concept onto each lot.
            LlenadodeListaPedimentosdeImportacion(objDetail, row);
            LlenadodeListaLotesdeInventario(objDetail, row);

            // Indexes 22–25 are optional trailing columns. Each one is read only when the row is
            // long enough and the value is not null, so shorter rows keep the detail's existing
            // values.
            if (row.Length >= 23)
            {
                if (row.GetValue(22) != null)
                {
                    objDetail.IdCuentaContable = Int32.Parse(row.GetValue(22).ToString());
                }
            }
            if (row.Length >= 24)
            {
                if (row.GetValue(23) != null)
                {
                    objDetail.IdCentroCosto = Int32.Parse(row.GetValue(23).ToString());
                }
            }
            if (row.Length >= 25)
            {
                if (row.GetValue(24) != null)
                {
                    objDetail.CuentaContable = row.GetValue(24).ToString();
                }
            }
            if (row.Length >= 26)
            {
                if (row.GetValue(25) != null)
                {
                    objDetail.CentroCosto = row.GetValue(25).ToString();
                }
            }
            // CentrodeCosto is first cleared, then rebuilt only for a positive id at index 23. A 0
            // id, a null or a short row leaves it null.
            objDetail.CentrodeCosto = null;
            if (row.Length >= 24)
            {
                if (row.GetValue(23) != null)
                {
                    if (Int32.Parse(row.GetValue(23).ToString()) > 0)
                    {
                        objDetail.CentrodeCosto = new CentroCosto { Id = Int32.Parse(row.GetValue(23).ToString()) };
                    }
                }
            }
            if (row.Length >= 14)
            {
                if (row.GetValue(13) != null)
                {
                    // Index 13 carries the existing detail Id. A new line would normally carry 0
                    // here and an edited line its stored key.
                    objDetail.Id = long.Parse(row.GetValue(13).ToString());
                }
            }
            // The detail is marked automatic only when the caller says the movement is not manual.
            objDetail.MovimientoAutomatico = !TipoMovimientoManual;
            // Se asigna con el Usuario que esta en ese momento en la aplicativo para todas las nuevas lineas
            IServiciosUsuario service = (IServiciosUsuario)appContext.GetObject("ServiciosUsuario");
            // The line's user is always the session user passed in, whatever user the row or the
            // detail had before.
            UsuarioDTO usuario = service.FindDTOById(idUsuarioSession);
            objDetail.Usuario = usuario;

            if (row.Length >= 16)
            {
                if (row.GetValue(14) != null)
                {
                    if (Int32.Parse(row.GetValue(14).ToString()) > 0)
                    {
                        // The observation at index 15 is stored only when the origin/destination
                        // id at index 14 is positive. Index 17 and its observation at 18 follow
                        // the same rule for the alternate origin.
                        objDetail.OrigenDestino = new OrigenDestino { Id = Int32.Parse(row.GetValue(14).ToString()) };
                        objDetail.ObservacionOrigenDestino = row.GetValue(15).ToString();
                    }
                }
            }
            if (row.Length >= 19)
            {
                if (row.GetValue(17) != null)
                {
                    if (Int32.Parse(row.GetValue(17).ToString()) > 0)
                    {
                        objDetail.OrigenDestinoAlterno = new OrigenDestino { Id = Int32.Parse(row.GetValue(17).ToString()) };
                        objDetail.ObservacionOrigenDestinoAlterno = row.GetValue(18).ToString();
                    }
                }
            }
            if (row.GetValue(26) != null)
            {
                if (Int32.Parse(row.GetValue(26).ToString()) > 0)
                {
                    objDetail.Actividad = new ActividadesPorMovimiento { Id = Int32.Parse(row.GetValue(26).ToString()) };
                }
            }
            //Obtener los 3 valores de la hora actual
            objDetail.Referencia = row.GetValue(16).ToString();
            // Builds an "HH:mm:ss" string from the current clock with zero padding. For example,
            // 9:05:07 becomes "09:05:07".
            DateTime val = DateTime.Now;
            string horaActual = val.TimeOfDay.Hours.ToString("0#");
            string minutosActual = val.TimeOfDay.Minutes.ToString("0#");
            string segundosActual = val.TimeOfDay.Seconds.ToString("0#");
            hora = horaActual + ":" + minutosActual + ":" + segundosActual;

            //Obtener hora en base a la nueva fecha
            if (!string.IsNullOrEmpty(fecha))
            {
                // With a date given, Hora is that date combined with the current time, and Fecha
                // is then overwritten with that same value. The date-only result from
                // ConvertirFechaSinHora therefore does not last.
                objDetail.Fecha = Tools.ConvertirFechaSinHora(Convert.ToDateTime(fecha));
                objDetail.Hora = DateTime.Parse(fecha + " " + hora);
                objDetail.Fecha = objDetail.Hora;
            }
            else
            {
                objDetail.Fecha = Tools.ConvertirFechaSinHora(DateTime.Now);
                // Here fecha is empty, so the parsed text is " 09:05:07" (for example).
                // DateTime.Parse fills in today's date for a time-only string, and Fecha again
                // ends up equal to Hora.
                objDetail.Hora = DateTime.Parse(fecha + " " + hora);
                objDetail.Fecha = objDetail.Hora;
            }
        }

        /// <summary>
        /// Parses the lot column (index 19) into ListaLotesdeInventario. Index 19 must not be null
        /// because ToString is called on it. When the column is empty, the detail's existing lot
        /// list is left untouched.
        /// </summary>
        private static void LlenadodeListaLotesdeInventario(MovimientoInventarioDetalle objDetail, Array row)
        {
            var appContext = ContextRegistry.GetContext();
            IServiciosLotesdeInventario serviciosLotesdeInventario =
                    (IServiciosLotesdeInventario)appContext.GetObject("ServiciosLotesdeInventario");

            ListaLotesdeInventario listaLotesdeInventario = new ListaLotesdeInventario();

            if (!string.IsNullOrEmpty(row.GetValue(19).ToString()))
            {
                string Lotes = row.GetValue(19).ToString();
                Array LineaLote = Lotes.Split('~');

                if (LineaLote.LongLength > 0)
                {
                    foreach (string LoteActual in LineaLote)
                    {
                        LotesdeInventario loteIn = new LotesdeInventario();

                        string[] columnaLote = LoteActual.Split('¬');

                        // A non-empty id other than "0" marks an existing lot. Only its id, the
                        // quantity of this movement (field 10) and the concept are set, and the
                        // lot's other data is not read from the row.
                        if (!String.IsNullOrEmpty(columnaLote[0]) && columnaLote[0] != "0")
                        {
                            loteIn.Id = Int32.Parse(columnaLote[0]);
                            // Field 10 must be present, so a lot entry needs at least 11
                            // '¬'-separated fields to reach this line.
                            loteIn.CantidadUltimoMovimiento = decimal.Parse(columnaLote[10].ToString());
                            loteIn.ConceptoESUltimoMovimiento = objDetail.ConceptoEntradaSalida;
                        }
                        else
                        {
                            //el split regresa un string vacio al final por lo que cuando este sea vacio no agrega nada.
                            if (!string.IsNullOrEmpty(columnaLote[1]))
                                loteIn.Numero = Convert.ToInt32(columnaLote[1]);

                            if (!string.IsNullOrEmpty(columnaLote[2]))
                                loteIn.Identificador = columnaLote[2].ToString();

                            DateTime? fechaRegistro = null;
                            if (!string.IsNullOrEmpty(columnaLote[3]))
                            {
                                fechaRegistro = DateTime.Parse(columnaLote[3]);
                                loteIn.FechaRegistro = fechaRegistro.Value;

                            }

                            DateTime? fechaUltimoMovimiento = null;
                            if (!string.IsNullOrEmpty(columnaLote[4]))
                            {
                                fechaUltimoMovimiento = DateTime.Parse(columnaLote[4]);
                                loteIn.FechaUltimoMovimiento = fechaUltimoMovimiento.Value;
                            }

                            DateTime? fechaCaducidad = null;
                            if (!string.IsNullOrEmpty(columnaLote[5]))
                            {
                                fechaCaducidad = DateTime.Parse(columnaLote[5]);
                                loteIn.FechaCaducidad = fechaCaducidad.Value;
                            }

                            if (!string.IsNullOrEmpty(columnaLote[6]))
                            {
                                loteIn.CantidadOriginal = decimal.Parse(columnaLote[6].ToString());
                                // A new lot's original quantity is also recorded as its
                                // last-movement quantity. Saldo is then computed from original
                                // minus outgoing plus incoming quantities.
                                loteIn.CantidadUltimoMovimiento = decimal.Parse(columnaLote[6].ToString());
                                loteIn.Saldo = loteIn.CantidadOriginal - loteIn.CantidadEnSalidas + loteIn.CantidadEnEntradas;

                            }

                            loteIn.ConceptoES = objDetail.ConceptoEntradaSalida;
                            loteIn.ConceptoESUltimoMovimiento = objDetail.ConceptoEntradaSalida;
                            loteIn.Descripcion = columnaLote[11].ToString();
                            loteIn.DescripcionAdicional = columnaLote[12].ToString();
                            loteIn.Estatus = new TiposdeEstatusdeLotes { Id = Int32.Parse(columnaLote[13].ToString()) };
                            loteIn.EsProduccionInterna = Convert.ToBoolean(columnaLote[14].ToString());
                            loteIn.NombreEstatus = "Estatus";
                        }
                        // Every entry is added, existing and new alike, so the list keeps the
                        // order of the packed string.
                        listaLotesdeInventario.Add(loteIn);
                    }
                }
                
                objDetail.ListaLotesdeInventario = listaLotesdeInventario;
                
            }
        }

        /// <summary>
        /// Parses the identified-article column (index 12). Each '¬' entry carries fields 0–9: id,
        /// costing id, entry date, exit date, series, customs record id, customs entry number,
        /// entry date, customs office and customs agency. Every entry must have all ten fields.
        /// </summary>
        private static void LlenadodeListaArticulosIndentificados(MovimientoInventarioDetalle objDetail, Array row)
        {
            ListaArticuloIdentificado ListaArticulos = new ListaArticuloIdentificado();
            // One InformacionAduanera instance is shared by all entries. A field left empty in a
            // later entry keeps the value from an earlier one, and all articles linked to this
            // instance see its final values.
            InformacionAduanera opInfoAduanera = new InformacionAduanera();

            if (!string.IsNullOrEmpty(row.GetValue(12).ToString()))
            {
                string Articulos = row.GetValue(12).ToString();
                Array LineaArticulo = Articulos.Split('~');

                if (LineaArticulo.LongLength > 0)
                {
                    foreach (string ArticuloActual in LineaArticulo)
                    {
                        string[] columnaArticulo = ArticuloActual.Split('¬');
                        ArticuloIdentificado artiIn = new ArticuloIdentificado();
                        artiIn.IdInformacionAduanera = new InformacionAduanera();

                        if (!string.IsNullOrEmpty(columnaArticulo[0]))
                        {
                            artiIn.Id = Int64.Parse(columnaArticulo[0]);
                        }
                        if (!string.IsNullOrEmpty(columnaArticulo[1]))
                        {
                            artiIn.IdArticuloCosteo = new ArticuloCosteo();
                            artiIn.IdArticuloCosteo.Id = Int64.Parse(columnaArticulo[1]);
                        }

                        DateTime? fechaEntrada = null;
                        if (!string.IsNullOrEmpty(columnaArticulo[2]))
                        {
                            fechaEntrada = DateTime.Parse(columnaArticulo[2]);
                            artiIn.FechaEntrada = fechaEntrada.Value;
                        }

                        DateTime? fechaSalida = null;
                        if (!string.IsNullOrEmpty(columnaArticulo[3]))
                        {
                            fechaSalida = DateTime.Parse(columnaArticulo[3]);
                            artiIn.FechaSalida = fechaSalida.Value;
                        }

                        if (!string.IsNullOrEmpty(columnaArticulo[4]))
                        {
                            artiIn.Serie = columnaArticulo[4];
                        }

                        if (!string.IsNullOrEmpty(columnaArticulo[5]))
                        {
                            opInfoAduanera.Id = Int64.Parse(columnaArticulo[5]);
                        }
                        if (!string.IsNullOrEmpty(columnaArticulo[6]))
                        {
                            opInfoAduanera.NumeroPedimento = columnaArticulo[6];
                        }

                        DateTime? fechaPedimiento = null;
                        if (!string.IsNullOrEmpty(columnaArticulo[7]))
                        {
                            fechaPedimiento = DateTime.Parse(columnaArticulo[7]);
                            opInfoAduanera.FechaPedimento = fechaPedimiento.Value;
                        }

                        if (!string.IsNullOrEmpty(columnaArticulo[8]))
                        {
                            // "_coma_" in the text is turned back into a comma, because commas
                            // cannot appear literally in the packed column.
                            opInfoAduanera.Aduana = columnaArticulo[8].Replace("_coma_", ",");
                        }
                        if (!string.IsNullOrEmpty(columnaArticulo[9]))
                        {
                            opInfoAduanera.AgenciaAduanal = columnaArticulo[9].Replace("_coma_", ",");
                        }

                        // Si alguno de estos 3 valores esta vacio se le asigna un null al IdInformacionAduanera
                        // Para evitar CONSTRAID al momento de reductir cuando las lineas del factura tienen un mismo articulo.
                        // En este caso especifico el ultimo articulo tiene la info aduanera llena y los primeros estaban vacios.
                        if (String.IsNullOrEmpty(opInfoAduanera.Aduana) || String.IsNullOrEmpty(opInfoAduanera.NumeroPedimento) || !opInfoAduanera.FechaPedimento.HasValue)
                        {
                            // An article is linked to the customs data only when the office, the
                            // entry number and the date are all present. Otherwise it gets null,
                            // so an incomplete record is never attached.
                            artiIn.IdInformacionAduanera = null;
                        }
                        else
                        {
                            artiIn.IdInformacionAduanera = opInfoAduanera;
                        }

                        ListaArticulos.Add(artiIn);
                    }
                    // After the loop, the detail keeps the shared customs object, holding the
                    // values built up over all entries, only when the article uses customs data.
                    // Otherwise the detail's customs data is cleared.
                    if (objDetail.ArticuloServicio.ManejoInfoAduanera)
                    {
                        objDetail.InformacionAduanera = opInfoAduanera;
                    }
                    else
                    {
                        objDetail.InformacionAduanera = null;
                    }
                }
                // When index 12 is empty, nothing is assigned, and the detail's existing list
                // stays in place.
                objDetail.ListaArticulosIdentificados = ListaArticulos;
            }

        }

        /// <summary>
        /// Parses the customs-entry column (index 21). Field 0 is a stored record id, loaded
        /// through the service, and field 1 is this movement's quantity against it. An entry with
        /// an empty id adds a blank InformacionAduanera instead of being skipped.
        /// </summary>
        private static void LlenadodeListaPedimentosdeImportacion(MovimientoInventarioDetalle objDetail, Array row)
        {

            var appContext = ContextRegistry.GetContext();
            IServiciosInformacionAduanera serviciosInformacionAduanera =
                    (IServiciosInformacionAduanera)appContext.GetObject("ServiciosInformacionAduanera");

            ListaInformacionAduanera ListaPedimentos = new ListaInformacionAduanera();

            if (!string.IsNullOrEmpty(row.GetValue(21).ToString()))
            {
                string Pedimentos = row.GetValue(21).ToString();
                Array LineaPedimento = Pedimentos.Split('~');

                if (LineaPedimento.LongLength > 0)
                {
                    foreach (string PedimentoActual in LineaPedimento)
                    {
                        string[] columnaPedimento = PedimentoActual.Split('¬');

                        InformacionAduanera infAdinf = new InformacionAduanera();

                        if (!string.IsNullOrEmpty(columnaPedimento[0]))
                        {
                            infAdinf = serviciosInformacionAduanera.FindById(Int64.Parse(columnaPedimento[0]));

                            if (!string.IsNullOrEmpty(columnaPedimento[1]))
                            {
                                infAdinf.CantidadMovimientoActual = Decimal.Parse(columnaPedimento[1]);
                            }
                        }

                        ListaPedimentos.Add(infAdinf);
                    }
                    objDetail.ListaInformacionAduanera = ListaPedimentos;

                }
            }
        }

        /// <summary>
        /// Copies the editable fields from detalleVista onto detalleBD and sets Actualizado when
        /// any compared field differs. A changed line stops being automatic and takes the view's
        /// user. Fields not listed here, such as Referencia, the dates and the child lists, are
        /// left as they are on detalleBD.
        /// </summary>
        public void AsignarDetalleInv(MovimientoInventarioDetalle detalleBD, MovimientoInventarioDetalle detalleVista, MovimientoInventario encabezado)
        {
            var appContext = ContextRegistry.GetContext();
            Boolean cambiaUsuario = false;
            if ((detalleBD.CuentaInventario == null && detalleVista.CuentaInventario != null))
                cambiaUsuario = true;

            if (detalleBD.CuentaInventario != null)
            {
                // When detalleBD has a value, detalleVista's matching reference must be non-null,
                // because its Id is read without a check. The same holds for the article and the
                // concept below.
                if (detalleBD.CuentaInventario.Id != detalleVista.CuentaInventario.Id)
                    cambiaUsuario = true;
            }

            if ((detalleBD.ArticuloServicio == null && detalleVista.ArticuloServicio != null))
                cambiaUsuario = true;

            if (detalleBD.ArticuloServicio != null)
            {
                if (detalleBD.ArticuloServicio.Id != detalleVista.ArticuloServicio.Id)
                    cambiaUsuario = true;
            }

            if ((detalleBD.ConceptoEntradaSalida == null && detalleVista.ConceptoEntradaSalida != null))
                cambiaUsuario = true;

            if (detalleBD.ConceptoEntradaSalida != null)
            {
                if (detalleBD.ConceptoEntradaSalida.Id != detalleVista.ConceptoEntradaSalida.Id)
                    cambiaUsuario = true;
            }

            // These compare with the types' own != operators, on top of the Id checks above. The
            // Id checks catch a change of record, and these also catch a different instance with
            // the same Id if the types use reference equality.
            if (detalleBD.CuentaInventario != detalleVista.CuentaInventario) cambiaUsuario = true;
            if (detalleBD.ArticuloServicio != detalleVista.ArticuloServicio) cambiaUsuario = true;

            if (detalleBD.ComprobanteSerie != detalleVista.ComprobanteSerie) cambiaUsuario = true;
            if (detalleBD.ComprobanteFolio != detalleVista.ComprobanteFolio) cambiaUsuario = true;
            if (detalleBD.CantidadVenta != detalleVista.CantidadVenta) cambiaUsuario = true;
            if (detalleBD.CantidadCompra != detalleVista.CantidadCompra) cambiaUsuario = true;

            if (detalleBD.CostoUnitarioVenta != detalleVista.CostoUnitarioVenta) cambiaUsuario = true;
            if (detalleBD.CostoUnitarioCompra != detalleVista.CostoUnitarioCompra) cambiaUsuario = true;
            if (detalleBD.ImporteCargo != detalleVista.ImporteCargo) cambiaUsuario = true;
            if (detalleBD.ImporteAbono != detalleVista.ImporteAbono) cambiaUsuario = true;
            if (detalleBD.CantidadDos != detalleVista.CantidadDos) cambiaUsuario = true;
            if (detalleBD.OrigenDestino != detalleVista.OrigenDestino) cambiaUsuario = true;
            if (detalleBD.OrigenDestinoAlterno != detalleVista.OrigenDestinoAlterno) cambiaUsuario = true;

            detalleBD.ConceptoEntradaSalida = detalleVista.ConceptoEntradaSalida;
            detalleBD.CuentaInventario = detalleVista.CuentaInventario;
            detalleBD.ArticuloServicio = detalleVista.ArticuloServicio;
            detalleBD.ComprobanteSerie = detalleVista.ComprobanteSerie;
            detalleBD.ComprobanteFolio = detalleVista.ComprobanteFolio;
            detalleBD.CantidadVenta = detalleVista.CantidadVenta;
            detalleBD.CantidadCompra = detalleVista.CantidadCompra;

            detalleBD.CostoUnitarioVenta = detalleVista.CostoUnitarioVenta;
            detalleBD.CostoUnitarioCompra = detalleVista.CostoUnitarioCompra;
            var total = detalleVista.ImporteCargo + detalleVista.ImporteAbono;
            detalleBD.ImporteCargo = detalleVista.ImporteCargo;
            detalleBD.ImporteAbono = detalleVista.ImporteAbono;
            // CargoAbono is copied but not compared, so a change to it alone does not mark the
            // line as updated.
            detalleBD.CargoAbono = detalleVista.CargoAbono;
            detalleBD.CantidadDos = detalleVista.CantidadDos;
            detalleBD.OrigenDestino = detalleVista.OrigenDestino;
            detalleBD.OrigenDestinoAlterno = detalleVista.OrigenDestinoAlterno;

            // The automatic flag only ever goes from true to false here. An edited automatic line
            // becomes manual, and a manual line never turns back into an automatic one.
            if (detalleBD.MovimientoAutomatico)
            {
                if (cambiaUsuario)
                    detalleBD.MovimientoAutomatico = false;
            }

            // Se asigna con el Usuario que esta en ese momento en la aplicativo para todas las lineas actualizadas
            if (cambiaUsuario)
                detalleBD.Usuario = detalleVista.Usuario;

            // Actualizado is overwritten on every call, so a later call with no differences clears
            // it again.
            detalleBD.Actualizado = cambiaUsuario;
        }

        /// <summary>
        /// Packs a detail into a 20-entry object array. Its order is not the row layout that
        /// LlenadoMovimientoInventarioDetalle reads: for example, index 5 here is
        /// TipoComprobanteAfecta rather than a quantity, and Id appears at both 15 and 19.
        /// ConceptoEntradaSalida must not be null.
        /// </summary>
        public Array ConvertirMovimientoInventarioDetalleAArreglo(MovimientoInventarioDetalle mid)
        {
            Array objDetail = new List<Object>
                                     {
                                         mid.CuentaInventario,
                                         mid.ArticuloServicio,
                                         mid.ConceptoEntradaSalida.Id,
                                         mid.ComprobanteSerie,
                                         mid.ComprobanteFolio,
                                         mid.TipoComprobanteAfecta,
                                         mid.ComprobanteAfectaSerie,
                                         mid.ComprobanteAfectaFolio, 
                                         mid.CantidadCompra,
                                         mid.CantidadVenta,
                                         mid.CostoUnitarioCompra,
                                         mid.CostoUnitarioVenta,
                                         mid.ImporteCargo, 
                                         mid.ImporteAbono,
                                         mid.CantidadDos,
                                         mid.Id,
                                         mid.MovimientoInventario,
                                         mid.ComprobanteCompraDetalle,
                                         mid.ComprobanteVentaDetalle,
                                         mid.Id
                                     }.ToArray<Object>();

            return objDetail;
        }

        public IList<MovimientoInventarioDetalle> ObtenerMovimientosInventarioDetalleParaRefacturacion()
        {
            // Passes the query straight to the data-access object, with no filtering or change
            // here.
            return _DAO.ObtenerMovimientosInventarioDetalleParaRefacturacion();
        }
    }
}
