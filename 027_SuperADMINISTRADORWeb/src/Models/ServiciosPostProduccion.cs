using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosPostProduccion (IServiciosPostProduccion): its catalogue through PostProduccionDAO, the control by day,
    /// month or period over the DAO's query, and its application to stock and its undoing. The other members read
    /// tables, reports or outside services that no file of the program gives; they throw naming themselves.
    /// </summary>
    public class ServiciosPostProduccion : ServiciosBarraBotones<PostProduccion, int>, IServiciosPostProduccion
    {
        private readonly IPostProduccionDAO _DAO;

        public ServiciosPostProduccion(IPostProduccionDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// The header of a post-production capture as the screen sends it (the stored one when id is not 0): fecha
        /// yyyy-MM-dd, hora and the other dates and hours empty for none (hora empty: now), ids 0 for none. A new
        /// capture whose folio is already used in its shift and period takes the next one, which the screen reports.
        /// Its lines (detallePostProduccion, components) are saved apart.
        /// </summary>
        public PostProduccion ParametrizarMovimientoPostProduccion(int id, int idEmpresa, int idSucursal, string fecha, string hora, int folio, string trazabilidad, int turno, Array[] detallePostProduccion, Array[] detalleComponenetesPostProduccion, bool aplicada, string fechaAplicada, string horaAplicada, int idConceptodeEntrada, int idConceptodeSalida, string fechaCancelada, string horaCancelada, bool cancelada, string observaciones, int idJefedeTurno, int idUsuarioElabora, int idUsuarioCancela)
        {
            PostProduccion entidad = id == 0 ? new PostProduccion() : _DAO.FindById(id);
            DateTime dia = Convert.ToDateTime(fecha);
            if (id == 0 && folio != 0 && _DAO.BuscarPostProduccionPorEmpresaSucursal(idEmpresa, idSucursal, turno, dia, folio) != null)
            {
                folio = _DAO.ObtenerFolioSiguientePostProduccion(idEmpresa, idSucursal, turno, dia);
            }
            entidad.Empresa = new EmpresaDTO { Id = idEmpresa };
            entidad.Sucursal = new SucursalDTO { Id = idSucursal };
            entidad.Fecha = dia.Date;
            entidad.Hora = string.IsNullOrEmpty(hora) ? DateTime.Now : Convert.ToDateTime(hora);
            entidad.Folio = folio;
            entidad.Trazabilidad = trazabilidad ?? "";
            entidad.Turno = turno == 0 ? null : new ProduccionTurno { Id = turno };
            entidad.Aplicada = aplicada;
            entidad.FechaAplicada = string.IsNullOrEmpty(fechaAplicada) ? (DateTime?)null : Convert.ToDateTime(fechaAplicada);
            entidad.HoraAplicada = string.IsNullOrEmpty(horaAplicada) ? (DateTime?)null : Convert.ToDateTime(horaAplicada);
            entidad.ConceptoESEntradas = idConceptodeEntrada == 0 ? null : new ConceptoEntradaSalida { Id = idConceptodeEntrada };
            entidad.ConceptoESSalidas = idConceptodeSalida == 0 ? null : new ConceptoEntradaSalida { Id = idConceptodeSalida };
            entidad.FechaCancelada = cancelada && !string.IsNullOrEmpty(fechaCancelada) ? Convert.ToDateTime(fechaCancelada) : (DateTime?)null;
            entidad.HoraCancelada = cancelada && !string.IsNullOrEmpty(horaCancelada) ? Convert.ToDateTime(horaCancelada) : (DateTime?)null;
            entidad.Observaciones = observaciones ?? "";
            entidad.JefedeTurno = idJefedeTurno == 0 ? null : new UsuarioDTO(idJefedeTurno);
            entidad.UsuarioElabora = idUsuarioElabora == 0 ? null : new UsuarioDTO(idUsuarioElabora);
            entidad.UsuarioCancela = cancelada && idUsuarioCancela != 0 ? new UsuarioDTO(idUsuarioCancela) : null;
            return entidad;
        }

        public PostProduccion ObtenerPostProduccionPorPropiedades(int idEmpresa, int idSucursal, int turno, DateTime fecha, int folio, bool esBusquedaPorFecha = false)
        {
            return esBusquedaPorFecha ? _DAO.BuscarPostProduccionPorEmpresaSucursalFecha(idEmpresa, idSucursal, turno, fecha)
                                      : _DAO.BuscarPostProduccionPorEmpresaSucursal(idEmpresa, idSucursal, turno, fecha, folio);
        }

        public List<PostProduccionDetalle> GetListDetail(Array listArray, bool aplicado, int idUsuarioSession, string fecha = "", string hora = "")
        {
            throw new NotImplementedException("GetListDetail");
        }

        public List<PostProduccionComponentesDetalle> GetListDetailComponentes(Array listArray, bool aplicado, int idUsuarioSession, string fecha = "", string hora = "")
        {
            throw new NotImplementedException("GetListDetailComponentes");
        }

        public int ObtenerFolioSiguientePostProduccion(int idEmpresa, int idSucursal, int turno, DateTime fecha, NHibernate.IStatelessSession SlSession = null)
        {
            return _DAO.ObtenerFolioSiguientePostProduccion(idEmpresa, idSucursal, turno, fecha, 0, SlSession);
        }

        public PostProduccion ObtenerPostProduccion(int Id, int IdEmpresa, int idSucursal, string fecha, string hora, int folio, string trazabilidad, int turno, List<PostProduccionDetalle> detallePostProduccion, List<PostProduccionComponentesDetalle> detallePostComponentesProduccion, bool aplicada, string fechaAplicada, string horaAplicada, int idConceptodeEntrada, int idConceptodeSalida, string fechaCancelada, string horaCancelada, bool cancelada, string observaciones, int idJefedeTurno, int idUsuarioElabora, int idUsuarioCancela)
        {
            throw new NotImplementedException("ObtenerPostProduccion");
        }

        public PostProduccion SaveSL(PostProduccion entidad, NHibernate.IStatelessSession SlSession = null)
        {
            throw new NotImplementedException("SaveSL");
        }

        /// <summary>
        /// The daily control: the rows of the DAO's control query (products made, TipoPToMP 1, then components used, 2) of
        /// the dates, by date, folio and shift. The screen sums them and works out the yields.
        /// </summary>
        public List<PostProduccionControlDiarioMensualAcumulado> ObtenerControlPostProduccionPorPropiedades(int IdEmpresa, int idSucursal, DateTime fechaDesde, DateTime fechaHasta, int folio, int turno)
        {
            return RenglonesControlPostProduccion(IdEmpresa, idSucursal, fechaDesde, fechaHasta, folio, turno, 1).Select(r => r.Value).ToList();
        }

        /// <summary>
        /// The monthly (2) and period (3) control: the same rows ordered by kind, line, article and account, one group
        /// (ListaDias) per kind and line; the screen spreads each group's rows over the days.
        /// </summary>
        public List<ListaPorDiaPostProduccionControlDiarioMensualAcumulado> ObtenerControlPostProduccionPorPropiedades(int IdEmpresa, int idSucursal, DateTime fechaDesde, DateTime fechaHasta, int folio, int turno, int tipoDiarioMensual)
        {
            var grupos = new List<ListaPorDiaPostProduccionControlDiarioMensualAcumulado>();
            string anterior = null;
            foreach (var renglon in RenglonesControlPostProduccion(IdEmpresa, idSucursal, fechaDesde, fechaHasta, folio, turno, tipoDiarioMensual))
            {
                if (renglon.Key != anterior)
                    grupos.Add(new ListaPorDiaPostProduccionControlDiarioMensualAcumulado());
                grupos[grupos.Count - 1].ListaDias.Add(renglon.Value);
                anterior = renglon.Key;
            }
            return grupos;
        }

        /// <summary>The rows of a query of the DAO by position (its columns repeat names), null for NULL.</summary>
        private static IEnumerable<object[]> Renglones(string sql)
        {
            var baseDatos = (IServiciosBaseDatos)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            foreach (System.Data.DataRow renglon in baseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(new SessionManager().currentDataBase.ToString()), sql).Rows)
                yield return renglon.ItemArray.Select(v => v is DBNull ? null : v).ToArray();
        }

        /// <summary>Each row of the control query, keyed by its kind and line.</summary>
        private List<KeyValuePair<string, PostProduccionControlDiarioMensualAcumulado>> RenglonesControlPostProduccion(int idEmpresa, int idSucursal, DateTime fechaDesde, DateTime fechaHasta, int folio, int turno, int tipoDiarioMensual)
        {
            NHibernate.ISession sesion = NHibernateHelper.Instance.GetSessionFrom(new SessionManager().currentDataBase);
            var turnos = new Dictionary<int, ProduccionTurno>();
            var renglones = new List<KeyValuePair<string, PostProduccionControlDiarioMensualAcumulado>>();
            string sql = _DAO.ObtenerQueryparaControldePostProduccionDiarioyMensual(idEmpresa, idSucursal, fechaDesde, fechaHasta, folio, turno, tipoDiarioMensual);
            foreach (object[] c in Renglones(sql))
            {
                int idTurno = c[7] == null ? 0 : Convert.ToInt32(c[7]);
                if (!turnos.ContainsKey(idTurno))
                    turnos[idTurno] = (idTurno == 0 ? null : sesion.Get<ProduccionTurno>(idTurno)) ?? new ProduccionTurno { Id = idTurno };
                var renglon = new PostProduccionControlDiarioMensualAcumulado
                {
                    Fecha = Convert.ToDateTime(c[5]),
                    Folio = Convert.ToInt32(c[6]),
                    Turno = turnos[idTurno],
                    ArticuloServicio = new ArticuloDTO
                    {
                        Clave = Convert.ToString(c[8]),
                        Nombre = Convert.ToString(c[9]),
                        UnidadMedidaUno = new UnidadMedida { Nombre = Convert.ToString(c[12]) },
                        UnidadMedidaDos = new UnidadMedida { Nombre = Convert.ToString(c[20]) },
                        Categoria = new CategoriaArticulo { Clave = Convert.ToInt32(c[15]), Nombre = Convert.ToString(c[16]) },
                        EsCalculoInversoEnProduccion = c[21] != null && Convert.ToBoolean(c[21])
                    },
                    CuentaInventario = new CuentaInventario { Clave = Convert.ToInt32(c[10]) },
                    MateriaPrimaClasificada = new ProduccionMateriasPrimasClasificadas { Clave = Convert.ToInt32(c[11]), Nombre = Convert.ToString(c[17]) },
                    Cantidad = Convert.ToDecimal(c[13]),
                    CantidadEquivalente = c[19] == null ? 0 : Convert.ToDecimal(c[19]),
                    TipoPToMP = Convert.ToInt32(c[14])
                };
                renglones.Add(new KeyValuePair<string, PostProduccionControlDiarioMensualAcumulado>(c[14] + "|" + c[4], renglon));
            }
            return renglones;
        }

        /// <summary>
        /// Applies a capture to stock, as the unit production does (ServiciosProduccionUnitaria.AplicarProduccionUnitaria): one
        /// stock movement of the capture's date (journal type D, else the first), series DiversosProduccionSeriePostProduccion
        /// (default PPR) and the capture's folio, with an exit of each component used (the capture's exit concept, at its
        /// final cost) and an entry of each product made (its entry concept, at the components' cost shared by the
        /// quantity made). A capture already applied or cancelled, one without its concepts, or a component short of stock is
        /// not applied: RazonesNoAplicada says why and nothing is saved.
        /// </summary>
        public PostProduccion AplicarProduccionPostProduccion(int idProduccion)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var svMI = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            var svArtCo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            var svPPD = (IServiciosPostProduccionDetalle)ctx.GetObject("ServiciosPostProduccionDetalle");
            var svPPCD = (IServiciosPostProduccionComponentesDetalle)ctx.GetObject("ServiciosPostProduccionComponentesDetalle");
            PostProduccion produccion = _DAO.FindById(idProduccion);
            produccion.RazonesNoAplicada = null; // a past refusal's reason is kept until the next try
            if (produccion.Aplicada || produccion.FechaCancelada != null)
                produccion.RazonesNoAplicada = produccion.Aplicada ? "La Producción ya esta Aplicada." : "La Producción esta Cancelada.";
            else if (produccion.ConceptoESEntradas == null || produccion.ConceptoESSalidas == null)
                produccion.RazonesNoAplicada = "No se ha registrado Concepto para Entradas y Salidas de la Producción.";
            if (!string.IsNullOrEmpty(produccion.RazonesNoAplicada))
                return produccion;

            ValidarAccesoEmpresa();
            int idUsuario = Convert.ToInt32(new SessionManager().idUsuario);
            DateTime fecha = produccion.Fecha.Date + produccion.Hora.TimeOfDay;
            IList<TipoPoliza> tipos = ((IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza")).FindAll();
            TipoPoliza tipoPoliza = tipos.FirstOrDefault(t => t.Clave == "D") ?? tipos.FirstOrDefault() ?? new TipoPoliza();
            var movimiento = new MovimientoInventario
            {
                Clave = svMI.ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(produccion.Empresa.Id, produccion.Sucursal.Id, tipoPoliza.Id, produccion.Fecha),
                Empresa = produccion.Empresa, Sucursal = produccion.Sucursal, Mes = fecha.Month, Anio = fecha.Year,
                FechaOriginal = produccion.Fecha, Fecha = fecha, Hora = fecha, TipoPoliza = tipoPoliza,
                Observaciones = "Movimiento Automatico generado por la Aplicación de la Post Producción Folio : " + produccion.Folio + " Fecha : " + produccion.Fecha.ToShortDateString()
            };
            var renglones = new List<MovimientoInventarioDetalle>();
            var faltantes = new List<string>();
            decimal costoComponentes = 0;
            foreach (PostProduccionComponentesDetalle componente in svPPCD.ObtenerDetalledeComponentes(idProduccion) ?? new List<PostProduccionComponentesDetalle>())
            {
                if (componente.Cantidad == 0)
                    continue;
                componente.CostoUnitario = svArtCo.ObtenerCostoFinalNuevo(produccion.Empresa.Id, produccion.Sucursal.Id, componente.CuentaInventario.Id, componente.ArticuloServicio.Id, null, true);
                componente.ImporteCosto = componente.CostoUnitario * componente.Cantidad;
                componente.ConceptoEntradaSalida = produccion.ConceptoESSalidas;
                decimal existencia = svArtCo.ObtenerExistenciaArticulo(produccion.Empresa.Id, produccion.Sucursal.Id, componente.CuentaInventario.Id, componente.ArticuloServicio.Id, null, false, "", "");
                if (componente.Cantidad > existencia)
                    faltantes.Add(componente.ArticuloServicio.Clave + " (Existencia: " + existencia.ToString("0.##") + ", Salida: " + componente.Cantidad.ToString("0.##") + ")");
                costoComponentes += componente.ImporteCosto;
                renglones.Add(RenglonPostProduccion(movimiento, produccion, componente.ArticuloServicio, componente.CuentaInventario, componente.Cantidad, componente.CostoUnitario, "A", renglones.Count, idUsuario));
            }
            if (faltantes.Count > 0)
            {
                produccion.RazonesNoAplicada = "Articulos sin existencia suficiente: " + string.Join(", ", faltantes);
                return produccion;
            }
            List<PostProduccionDetalle> productos = svPPD.ObtenerDetalledeProductoTermidado(idProduccion);
            decimal cantidadProducida = productos.Sum(p => p.Cantidad);
            foreach (PostProduccionDetalle producto in productos)
            {
                if (producto.Cantidad == 0)
                    continue;
                producto.CostoUnitario = cantidadProducida == 0 ? 0 : costoComponentes / cantidadProducida;
                producto.ImporteCosto = producto.CostoUnitario * producto.Cantidad;
                producto.ConceptoEntradaSalida = produccion.ConceptoESEntradas;
                MovimientoInventarioDetalle renglon = RenglonPostProduccion(movimiento, produccion, producto.ArticuloServicio, producto.CuentaInventario, producto.Cantidad, producto.CostoUnitario, "C", renglones.Count, idUsuario);
                producto.MovimientoInventarioDetalle = renglon;
                renglon.PostProduccionDetalle = producto;
                renglones.Add(renglon);
            }
            movimiento.MovimientosDetalle = renglones;
            svMI.SaveSL(movimiento);
            produccion.Aplicada = true;
            produccion.FechaAplicada = DateTime.Now.Date;
            produccion.HoraAplicada = DateTime.Now;
            produccion.UsuarioAplico = new UsuarioDTO(idUsuario);
            _DAO.Update(produccion);
            return produccion;
        }

        /// <summary>Only with access to the company, as the unit production's saves and updates (ValidarAcceso).</summary>
        private static void ValidarAccesoEmpresa()
        {
            var servicioEmpresa = (IServiciosEmpresa)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosEmpresa");
            if (!servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0))
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
        }

        /// <summary>A line of the capture's stock movement: an exit (A) at cost or an entry (C).</summary>
        private static MovimientoInventarioDetalle RenglonPostProduccion(MovimientoInventario movimiento, PostProduccion produccion, ArticuloDTO articulo, CuentaInventario cuenta, decimal cantidad, decimal costo, string cargoAbono, int orden, int idUsuario)
        {
            return new MovimientoInventarioDetalle
            {
                MovimientoInventario = movimiento, ArticuloServicio = articulo, CuentaInventario = new CuentaInventario { Id = cuenta.Id },
                CantidadCompra = cantidad, CantidadVenta = cantidad, CargoAbono = cargoAbono, FactorConversion = 1,
                ConceptoEntradaSalida = cargoAbono == "A" ? produccion.ConceptoESSalidas : produccion.ConceptoESEntradas,
                ComprobanteSerie = SeriePostProduccion(), ComprobanteFolio = produccion.Folio,
                CostoUnitarioCompra = costo, CostoUnitarioVenta = costo, Fecha = movimiento.Fecha, Hora = movimiento.Hora,
                ImporteAbono = cargoAbono == "A" ? costo * cantidad : 0, ImporteCargo = cargoAbono == "C" ? costo * cantidad : 0,
                MovimientoAutomatico = true, Orden = orden, Referencia = cargoAbono == "A" ? "Mat.Prima/Insumos" : "Producto Terminado",
                Usuario = new UsuarioDTO { Id = idUsuario }
            };
        }

        /// <summary>The series of the post-production's stock movements: DiversosProduccionSeriePostProduccion, else PPR.</summary>
        private static string SeriePostProduccion()
        {
            var valores = ((IServiciosConfiguracionGlobal)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosConfiguracionGlobal"))
                .ObtenerConfiguracionGlobalporCampoValor("DiversosProduccionSeriePostProduccion");
            return valores.Count > 0 && !string.IsNullOrEmpty(Convert.ToString(valores[0].Valor)) ? valores[0].Valor.ToString() : "PPR";
        }

        /// <summary>
        /// The production stock of the management summary (015 FotografiaEmpresa), by the DAO's query for the companies and
        /// branches (keys) at the date and the articles the summary's settings name: each rated lot of a product made
        /// (its stock, its rating and the rating's name, its cost) and each article's plain stock ("Existencias"). The
        /// quantity in the second unit is the lot's share of its line's equivalent; the costs of both units come to the
        /// same amount.
        /// </summary>
        public List<ExistenciaCostoParametros> ObtenerListaInventarioProduccionParaResumenDireccion(string IdEmpresa, string idSucursal, DateTime fechaconsulta, ListaArticuloCalidadFotografia articulosAProcesar)
        {
            var lista = new List<ExistenciaCostoParametros>();
            foreach (object[] c in Renglones(_DAO.ObtenerQueryParaListaInventarioProduccionParaResumenDireccion(IdEmpresa, idSucursal, fechaconsulta, articulosAProcesar)))
            {
                decimal saldo = Convert.ToDecimal(c[10] ?? 0m), cantidad = Convert.ToDecimal(c[11] ?? 0m), costo = Convert.ToDecimal(c[15] ?? 0m);
                decimal equivalente = cantidad == 0 ? 0 : saldo * Convert.ToDecimal(c[12] ?? 0m) / cantidad;
                lista.Add(new ExistenciaCostoParametros
                {
                    Id = lista.Count + 1,
                    ArticuloClave = Convert.ToString(c[0]),
                    ArticuloNombre = Convert.ToString(c[1]),
                    UnidadMedidaUno = new UnidadMedida { Clave = Convert.ToInt32(c[2] ?? 0), Abreviacion = Convert.ToString(c[3]) },
                    UnidadMedidaDos = new UnidadMedida { Clave = Convert.ToInt32(c[4] ?? 0), Abreviacion = Convert.ToString(c[5]) },
                    LoteNumero = Convert.ToInt32(c[6] ?? 0),
                    LoteIdentificador = Convert.ToString(c[7]),
                    ClaveParametro = Convert.ToInt32(c[8] ?? 0),
                    NombreParametro = Convert.ToString(c[9]),
                    ValorParametro = Convert.ToDecimal(c[13] ?? 0m),
                    CantidadUnidadUno = saldo,
                    CantidadUnidadDos = equivalente,
                    CostoUnitarioUM1 = costo,
                    ImporteCostoUM1 = saldo * costo,
                    CostoUnitarioUM2 = equivalente == 0 ? 0 : saldo * costo / equivalente,
                    ImporteCostoUM2 = saldo * costo
                });
            }
            return lista;
        }

        /// <summary>
        /// The post-production verifier's rows (report rptVerificadordePostProduccionconParametrosdeCalidad): each produced
        /// line of the dates with its quality ratings (a line with none once), as the DAO's query selects them by the
        /// positions of parametros; a line's rows share IdentificadorLoteProduccionUnico (its id), which the report groups by.
        /// </summary>
        public List<PostProduccionDetalleCalidadReporte> ObtenerListaPostProduccionesPorParametros(List<object> parametros)
        {
            var lista = new List<PostProduccionDetalleCalidadReporte>();
            foreach (object[] c in Renglones(_DAO.ObtenerQueryParaListaPostPruduccionesconParametrosdeCalidad(parametros)))
                lista.Add(new PostProduccionDetalleCalidadReporte
                {
                    Folio = Convert.ToInt32(c[0]),
                    Fecha = Convert.ToDateTime(c[1]),
                    FechaAplicada = c[2] == null ? (DateTime?)null : Convert.ToDateTime(c[2]),
                    ObservacionesProduccion = Convert.ToString(c[3]),
                    TrazabilidadDetalle = Convert.ToString(c[4]),
                    ClaveArticulo = Convert.ToString(c[5]),
                    NombreArticulo = Convert.ToString(c[6]),
                    TurnoClave = Convert.ToInt32(c[7]),
                    TurnoNombre = Convert.ToString(c[8]),
                    MateriaPrimaClave = Convert.ToInt32(c[9]),
                    MateriaPrimaNombre = Convert.ToString(c[10]),
                    CuentaInventarioClave = Convert.ToInt32(c[11]),
                    CuentaInventarioNombre = Convert.ToString(c[12]),
                    UnidadMedidaClave = Convert.ToInt32(c[13]),
                    UnidadMedidaNombre = Convert.ToString(c[14]),
                    CantidadProducida = Convert.ToDecimal(c[15]),
                    CantidadEquivalente = Convert.ToDecimal(c[16]),
                    ParametroCalidadClave = c[17] == null ? 0 : Convert.ToInt32(c[17]),
                    ParametroCalidadNombre = Convert.ToString(c[18]),
                    FechaCalidad = c[19] == null ? (DateTime?)null : Convert.ToDateTime(c[19]),
                    ParametroCalidadValor = c[20] == null ? 0 : Convert.ToDecimal(c[20]),
                    Observaciones = Convert.ToString(c[21]),
                    Saldo = c[22] == null ? 0 : Convert.ToDecimal(c[22]),
                    Id = Convert.ToInt32(c[24]),
                    IdentificadorLoteProduccionUnico = Convert.ToString(c[24])
                });
            return lista;
        }

        /// <summary>
        /// Undoes an application, as the unit production does (DesAplicarProduccionUnitaria): the lots, costing rows and
        /// lines of the stock movements of the capture's series, folio and date go, and the capture is no longer applied.
        /// A capture not applied is left as it is, RazonesNoAplicada saying so.
        /// </summary>
        public PostProduccion DesAplicarPostProduccion(int idPostProduccion)
        {
            PostProduccion produccion = _DAO.FindById(idPostProduccion);
            produccion.RazonesNoAplicada = null;
            if (!produccion.Aplicada)
            {
                produccion.RazonesNoAplicada = "La Producción no esta Aplicada.";
                return produccion;
            }
            ValidarAccesoEmpresa();
            string renglones = string.Format(" from tblPostProduccion pp inner join tblMovimientosInventariosDetalle mid on mid.comprobanteSerie = '{0}' and mid.comprobanteFolio = pp.folio " +
                "and convert(varchar, mid.fecha, 112) = convert(varchar, pp.fecha, 112) inner join tblMovimientosInventarios mi on mi.id = mid.idMovimiento and mi.idEmpresa = pp.idEmpresa and mi.idSucursal = pp.idSucursal ",
                SeriePostProduccion().Replace("'", "''"));
            string donde = " where pp.id = " + produccion.Id + "; ";
            var baseDatos = (IServiciosBaseDatos)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            baseDatos.ExecuteNonQuery("update ppd set idMovimientoInventarioDetalle = null from tblPostProduccionDetalle ppd where ppd.idPostProduccion = " + produccion.Id + "; " +
                "delete lod" + renglones + "inner join tblLotesMovimientosDetalle lod on lod.idMovimientoInventarioDetalle = mid.id" + donde +
                "delete aco" + renglones + "inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id" + donde +
                "delete mid" + renglones + donde, NHibernateHelper.Instance.GetCurrentTransaction(new SessionManager().currentDataBase.ToString()));
            produccion.Aplicada = false;
            produccion.FechaAplicada = null;
            produccion.HoraAplicada = null;
            produccion.UsuarioAplico = null;
            _DAO.Update(produccion);
            return produccion;
        }
    }
}
