/*
 * Computes the cost of one unit production record and, on request, applies it to inventory. The
 * method loads the record and checks any referenced invoice or document balance. It resolves its
 * collaborating services from the Spring context and reads the global settings it needs (concepts,
 * categories, series, status). From these it builds one inventory movement: an exit line for each
 * consumed component, and entry lines for the finished product and for any scrap or other
 * by-products. It saves that movement only in apply mode and only when every component has enough
 * stock. Database lookups share the session's current NHibernate transaction, and any failure
 * inside the main block rolls that transaction back and comes back as a reason on the returned
 * record, not as an exception.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using System.Net.Mail;
using System.ServiceModel;
using System.Data.SqlClient;
using VelleLio.Infraestructure;
using System.Data;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Web.Models;
using SuperADMINISTRADOR.Web.Controllers;
using HtmlAgilityPack;
using VelleLio.Base.Data;
using System.Diagnostics;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosProduccionUnitaria : ServiciosBarraBotones<ProduccionUnitaria, int>, IServiciosProduccionUnitaria
    {
        /// <summary>
        /// Kept next to the copy passed to the base class because this class needs it to load a
        /// production, with its component and cost collections, by id.
        /// </summary>
        private readonly IProduccionUnitariaDAO _DAO;
        /// <summary>
        /// Session state: supplies the current database name, used to fetch and roll back the
        /// transaction, and the user id stamped on every line built here.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        /// <summary>
        /// The DAO goes to the ServiciosBarraBotones base, which supplies UpdateSL used at the end
        /// of the apply path, and is also kept in _DAO.
        /// </summary>
        public ServiciosProduccionUnitaria(IProduccionUnitariaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// With soloCalcularCostos true (the default) it only fills cost fields and the shortage
        /// list on the returned record and saves no inventory movement. With false it also marks
        /// the record finished, saves a cost movement for each direct or indirect cost line, and,
        /// if no component is short, saves the inventory movement and updates the record. Failures
        /// inside the try block come back in RazonesNoTerminada. Failures before it, such as
        /// loading or the invoice checks, reach the caller as exceptions.
        /// </summary>
        public ProduccionUnitaria AplicarProduccionUnitaria(long idProduccionUnitaria, bool soloCalcularCostos = true)
        {
            // Every service is looked up by object name on each call, so these names must match
            // the Spring object definitions or the cast or lookup fails before any work is done.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPostProduccionDetalle svPPD = (IServiciosPostProduccionDetalle)ctx.GetObject("ServiciosPostProduccionDetalle");
            IServiciosPostProduccionComponentesDetalle svPPCD = (IServiciosPostProduccionComponentesDetalle)ctx.GetObject("ServiciosPostProduccionComponentesDetalle");
            IServiciosMovimientoInventario svMI = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            IServiciosTipoPoliza svTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");
            IServiciosConfiguracionGlobal svCG = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            IServiciosArticuloCosteo svArtCo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            IServiciosLotesMovimientosDetalleEnProceso svLotesMovProcUni = (IServiciosLotesMovimientosDetalleEnProceso)ctx.GetObject("ServiciosLotesMovimientosDetalleEnProceso");
            IServiciosLotesdeInventario svLotes = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            IServiciosArticuloServicio svArt = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosCostoDirectosIndirectosMovimientoDetalle svMovCostoDorectoIndirecto = (IServiciosCostoDirectosIndirectosMovimientoDetalle)ctx.GetObject("ServiciosCostoDirectosIndirectosMovimientoDetalle");
            IServiciosBaseDatos svBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Fixed at true, so the movement key, the header dates and the consumption line dates
            // come from the production's own Fecha and Hora; the fechaHoy branches run only when
            // this flag is false.
            Boolean utilizarFechaRegistroParaTodo = true;
            ProduccionUnitaria proUni = new ProduccionUnitaria();
            // The record loaded here replaces the empty instance above and carries the components,
            // cost lines and in-process lots used below.
            proUni = _DAO.ObtenerProduccionUnitariaPorId(idProduccionUnitaria);
            Debug.WriteLine(DateTime.Now + " Cargado Producción para aplicar...");


            DateTime fechaHoy = DateTime.Now;
            String estatus = string.Empty;
            // Obtained once and passed to every raw lookup below, so those reads run inside the
            // same transaction that the catch block rolls back.
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            decimal costoUnitarioIndirecto = 0;
            String aplicarporSerieyFolio = "";
            String aplicarincluirsoloserieparaMovInv = "";

            // Setting read with company and branch 0; when it is absent the fixed default list is
            // used as the filter for the invoice lookup.
            object aplicaporseriefolio = svBaseDatos.ObtenerDiversos(0, 0, "DiversosProduccionLineaParaProduccionUnitaria", currentTransaction);

            String cadArt = "";
            cadArt = aplicaporseriefolio == null ? "03,20" : aplicaporseriefolio.ToString();

            // Percentage by which the production may exceed the document balance; null or empty
            // leaves 0, and text that is not a number makes decimal.Parse throw here, outside the
            // try.
            object PorcentajeMaximoExceso = svBaseDatos.ObtenerDiversos(proUni.Empresa.Id, proUni.Sucursal.Id, "DiversosProduccionPorcentajeAExcederSobreCantidadOrdenada", currentTransaction);
            decimal decPorcentajeExceso = 0;
            if (PorcentajeMaximoExceso != null)
            {
                if (!String.IsNullOrEmpty(PorcentajeMaximoExceso.ToString()))
                {
                    decPorcentajeExceso = decimal.Parse(PorcentajeMaximoExceso.ToString());
                }
            }

            // Runs only when the production references a document folio. The lookup returns a
            // pipe-separated record whose eighth field (index 7) is the remaining balance, so it
            // must hold at least eight fields.
            if (proUni.FolioComprobanteGenera != 0)
            {
                String arts = ObtenerArticuloySaldoPorSerieFolio(proUni.Empresa.Id, proUni.Sucursal.Id, proUni.SerieComprobanteGenera, proUni.FolioComprobanteGenera, cadArt);
                Debug.WriteLine(DateTime.Now + " Buscando Factura para revisar saldo si tuviera...");
                if (!String.IsNullOrEmpty(arts))
                {
                    String[] arrArts = arts.ToString().Split('|');
                    if (!String.IsNullOrEmpty(arrArts.GetValue(7).ToString()))
                    {
                        decimal saldo = decimal.Parse(arrArts.GetValue(7).ToString());

                        // Example: balance 100 and 10 percent allowed gives 100 × 1.10 = 110, so a
                        // quantity of 110 passes and 111 throws. An empty balance field skips the
                        // check.
                        decimal conexceso = saldo * (1 + (decPorcentajeExceso / 100));
                        if (conexceso < proUni.Cantidad)
                        {
                            throw new VelleLioException("La Factura/Documento indicado no tiene saldo suficiente para aplicar esta producción, Verifique por favor. ");
                        }
                    }
                }
                else
                {
                    // An empty lookup result means the document was not found for the given line
                    // filter, and the method stops before anything is calculated.
                    throw new VelleLioException("La factura/Documento indicada no Existe o esta inhabilitado para usarse en Producciones, Verifique por favor. ");
                }
            }


            if (soloCalcularCostos == false)
            {
                estatus = "Aplicación realizada, Correctamente";
            }
            else
            {
                estatus = "Calculo realizado, Correctamente";
            }
            // From here on, any exception is caught below, the transaction is rolled back and the
            // record is returned with a reason instead of the exception.
            try
            {
                Debug.WriteLine(DateTime.Now + " Verificando tipo de Articulo Servicio, manejo de Gastos Indirectos...");
                int idEstatus = 0;
                decimal totgiindi = 0;
                decimal totprod = 0;
                decimal costo = 0;
                String desGasInd = "";
                Int64 idCuentaContableArticuloServ = 0;
                // Only for articles that take indirect costs from accounting: charges posted to
                // the article's production accounts in the month before the production are spread
                // over the units finished in that month.
                if (proUni.ArticuloServicio.UtilizaGastosIndirectosContabilizados)
                {
                    String cuentacontableArticulo = "";
                    Boolean AcumuladosMesCerrado = false;
                    desGasInd = "";
                    int IdModulo = 1; //Cuentas de Contablidad
                    int dive = proUni.Empresa.Clave;
                    string seleccionar = "1";//Lo mando en Texto
                    string nivel = "";
                    int sucu = proUni.Sucursal.Clave;
                    decimal consolida = 0;
                    int Anio = proUni.Fecha.Year;
                    int Mes = proUni.Fecha.Month; //Solo la diferencia del Mes Actual
                    // Steps back one month; a January production moves to month 12 of the previous
                    // year.
                    Mes = Mes - 1;
                    if (Mes <= 0)
                    {
                        Anio = Anio - 1;
                        Mes = 12;
                    }

                    // The production account field may list several accounts separated by commas.
                    cuentacontableArticulo = String.IsNullOrEmpty(proUni.ArticuloServicio.CuentaContableProduccion) == true ? "" : proUni.ArticuloServicio.CuentaContableProduccion;

                    // Empty when the article has no production account, otherwise the article code
                    // whose consumption line is priced with the indirect unit cost below.
                    desGasInd = String.IsNullOrEmpty(proUni.ArticuloServicio.CuentaContableProduccion) == true ? "" : proUni.ArticuloServicio.CodigoArticuloParaGastosIndirectos;
                    List<string> cuentas = new List<string>();
                    // Splits the list and keeps the first occurrence of each account, so
                    // "101,102,101" yields two accounts and each is queried once.
                    if (cuentacontableArticulo.Trim().TrimEnd(',') != "")
                    {
                        String[] cuentasarr = cuentacontableArticulo.Split(',');
                        foreach (String cuenta in cuentasarr)
                        {
                            if (cuentas.Count > 0)
                            {
                                if (cuentas.IndexOf(cuenta) == -1)
                                {
                                    cuentas.Add(cuenta);
                                }
                            }
                            else
                            {
                                cuentas.Add(cuenta);
                            }
                        }

                    }
                    totgiindi = 0;
                    Debug.WriteLine(DateTime.Now + " Revisando Cuentas Contables para Obtener Gastos Indirectos...");
                    foreach (String cuenta2 in cuentas)
                    {
                        // Each account's charge and credit figure for that month and year is added
                        // into totgiindi.
                        decimal giindi = svBaseDatos.SACargoAbono(IdModulo, cuenta2, Mes.ToString(), Anio, dive, seleccionar, sucu, nivel, "", "");
                        totgiindi = totgiindi + giindi;

                    }
                    // Total quantity of finished productions of the same company, branch and
                    // article for month Mes, read through the current transaction.
                    totprod = svBaseDatos.ObtenerFieldArticuloCosteo(currentTransaction, "select SUM(cantidad) ProducidoMes from tblProduccionUnitaria where idEmpresa = " + proUni.Empresa.Id + " and idSucursal = " + proUni.Sucursal.Id + " and idArticulo = " + proUni.ArticuloServicio.Id + " and MONTH(fecha) = " + Mes + " and terminada = 1 and fechaTerminada is not null");
                    Debug.WriteLine(DateTime.Now + " Obteniendo Gastos Indirectos...");

                    // Division happens only when both figures are positive; for example 5000 in
                    // charges over 250 finished units gives 20 per unit.
                    if (totprod > 0 && totgiindi > 0)
                    {
                        costoUnitarioIndirecto = totgiindi / totprod;
                    }

                    costoUnitarioIndirecto = 0;
                }

                // Apply mode only: the status set on finished productions comes from a global
                // setting. A missing or non-positive value throws, and non-numeric text makes
                // int.Parse throw; both end in the catch.
                if (soloCalcularCostos == false)
                {
                    Debug.WriteLine(DateTime.Now + " Obteniendo Parametros para Estatus de Producción...");
                    IList<ConfiguracionGlobal> listparam = svCG.ObtenerConfiguracionGlobalporCampoValor("DiversosEstatusProduccionParaProductoTerminado");

                    if (listparam.Count > 0)
                    {
                        int idEst = int.Parse(listparam[0].Valor.ToString());

                        if (idEst > 0)
                        {
                            idEstatus = idEst;
                        }
                        else
                        {
                            throw new VelleLioException("En las configuraciones especiales del engrane de producción unitaria, no se ha registrado Un Estatus para Las Producciones Aplicadas. ");
                        }
                    }
                    else
                    {
                        throw new VelleLioException("En las configuraciones especiales del engrane de producción unitaria, no se ha registrado Un Estatus para Las Producciones Aplicadas");
                    }
                    Debug.WriteLine(DateTime.Now + " Aplicando estatus a la Produccion...");
                    // These flags change only the in-memory record. They are persisted by UpdateSL
                    // at the end, and are reset when stock is short or an exception is caught.
                    proUni.Terminada = true;
                    proUni.FechaTerminada = fechaHoy;
                    proUni.HoraTerminada = fechaHoy;
                    proUni.UsuarioTermina = new UsuarioDTO
                    {
                        Id = Convert.ToInt32(sm.idUsuario)
                    };
                    proUni.EstatusProduccion = new EstatusProduccion
                    {
                        Id = idEstatus

                    };
                }

                Debug.WriteLine(DateTime.Now + " Creando Movimiento de Inventario...");
                // The production id converted to long, used to fetch the post-production
                // finished-product detail.
                Int64 idppe = long.Parse(proUni.Id.ToString());
                Int32 idCosArtManProdMateriaPrima = 0;
                Int32 idCosArtManProdProductoTerminado = 0;
                Int32 idCosArtManProdInsumosOtros = 0;
                Int32 idTipoPolizaMovimiento = 0;

                // Each setting is taken from the first element of its list; the code does not look
                // at later elements.
                IList<ConfiguracionGlobal> listparamS = svCG.ObtenerConfiguracionGlobalporCampoValor("DiversosConceptoInventarioParaSalidasAProduccion");
                IList<ConfiguracionGlobal> listparamE = svCG.ObtenerConfiguracionGlobalporCampoValor("DiversosConceptoInventarioParaEntardasDeProduccion");
                IList<ConfiguracionGlobal> listparamPI = svCG.ObtenerConfiguracionGlobalporCampoValor("DiversosConceptoInventarioParaProcesosIntermedios");
                IList<ConfiguracionGlobal> listparamCPT = svCG.ObtenerConfiguracionGlobalporCampoValor("DiversosCategoriaProductoTerminadoProduccion");
                IList<ConfiguracionGlobal> listparamCMP = svCG.ObtenerConfiguracionGlobalporCampoValor("DiversosCategoriaMateriaPrimaProduccion");
                IList<ConfiguracionGlobal> listparamCIO = svCG.ObtenerConfiguracionGlobalporCampoValor("DiversosCategoriaInsumosyOtrosProduccion");
                IList<ConfiguracionGlobal> listparamPPOS = svCG.ObtenerConfiguracionGlobalporCampoValor("DiversosProduccionSeriePostProduccion");
                IList<ConfiguracionGlobal> listparamPUS = svCG.ObtenerConfiguracionGlobalporCampoValor("DiversosProduccionSerieProduccionUnitaria");
                // Default series, replaced only by a non-empty configured value; the destination
                // series is stamped as ComprobanteSerie on every line of the movement.
                String serieOrigenInventario = "PPR";
                String serieDestinoInventario = "PCU";
                Int32 idConceptoInventarioParaSalidasIntermedias = 0;
                Int32 idConceptoInventarioParaEntradasATerminado = 0;
                Int32 idCategoriaProductoTerminado = 0;
                Int32 idCategoriaMateriaPrima = 0;
                Int32 idCategoriaInsumosOtros = 0;

                if (listparamPPOS.Count > 0)
                {
                    String serscas = listparamPPOS[0].Valor.ToString();
                    if (serscas.Length > 0)
                    {
                        serieOrigenInventario = serscas;
                    }
                }
                if (listparamPUS.Count > 0)
                {
                    String serscas = listparamPUS[0].Valor.ToString();
                    if (serscas.Length > 0)
                    {
                        serieDestinoInventario = serscas;
                    }
                }

                // The exit and entry concepts and the three category ids are required: an empty
                // list or a value of 0 or less throws with a message naming the missing setting.
                if (listparamS.Count > 0)
                {
                    int serie = int.Parse(listparamS[0].Valor.ToString());
                    if (serie > 0)
                    {
                        idConceptoInventarioParaSalidasIntermedias = serie;
                    }
                    else
                    {
                        throw new VelleLioException("No se ha registrado Concepto para Salidas automaticas de Materia Prima. ");
                    }
                }
                else
                {
                    throw new VelleLioException("No se ha registrado Concepto para Salidas automaticas de Materia Prima. ");
                }

                if (listparamE.Count > 0)
                {
                    int serie = int.Parse(listparamE[0].Valor.ToString());
                    if (serie > 0)
                    {
                        idConceptoInventarioParaEntradasATerminado = serie;
                    }
                    else
                    {
                        throw new VelleLioException("No se ha registrado Concepto para Entradas automaticas de Producto Terminado.");
                    }
                }
                else
                {
                    throw new VelleLioException("No se ha registrado Concepto para Entradas automaticas de Producto Terminado.");
                }

                if (listparamCPT.Count > 0)
                {
                    int serie = int.Parse(listparamCPT[0].Valor.ToString());
                    if (serie > 0)
                    {
                        idCategoriaProductoTerminado = serie;
                    }
                    else
                    {
                        throw new VelleLioException("No se ha registrado Categoria de Producto Terminado, para Calculos y Rendimientos. ");
                    }
                }
                else
                {
                    throw new VelleLioException("No se ha registrado Categoria de Producto Terminado, para Calculos y Rendimientos.");
                }

                if (listparamCMP.Count > 0)
                {
                    int serie = int.Parse(listparamCMP[0].Valor.ToString());
                    if (serie > 0)
                    {
                        idCategoriaMateriaPrima = serie;
                    }
                    else
                    {
                        throw new VelleLioException("No se ha registrado Categoria de Materias Primas, para Calculos y Rendimientos. ");
                    }
                }
                else
                {
                    throw new VelleLioException("No se ha registrado Categoria de Materias Primas, para Calculos y Rendimientos. ");
                }

                if (listparamCIO.Count > 0)
                {
                    int serie = int.Parse(listparamCIO[0].Valor.ToString());
                    if (serie > 0)
                    {
                        idCategoriaInsumosOtros = serie;
                    }
                    else
                    {
                        throw new VelleLioException("No se ha registrado Categoria de Insumos y Otros, para Calculos y Rendimientos. ");
                    }
                }
                else
                {
                    throw new VelleLioException("No se ha registrado Categoria de Insumos y Otros, para Calculos y Rendimientos. ");
                }

                // Takes the first policy type whose Clave is "D". If none matches, only the id
                // falls back to the first listed type, or 0 when there are none, and tipoPoliza
                // stays the new instance.
                TipoPoliza tipoPoliza = new TipoPoliza();
                IList<TipoPoliza> tps = svTipoPoliza.FindAll();
                foreach (TipoPoliza tp in tps)
                {
                    if (tp.Clave == "D")
                    {
                        idTipoPolizaMovimiento = tp.Id;
                        tipoPoliza = tp;
                        break;
                    }
                }
                if (idTipoPolizaMovimiento == 0)
                {
                    //Si no existe se toma el primero
                    idTipoPolizaMovimiento = tps.Count > 0 ? tps[0].Id : 0;
                }

                MovimientoInventario movInventario = new MovimientoInventario();

                if (!utilizarFechaRegistroParaTodo)
                {
                    // The movement key is the next one for this company, branch and policy type on
                    // the chosen date.
                    movInventario.Clave = svMI.ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(proUni.Empresa.Id, proUni.Sucursal.Id, idTipoPolizaMovimiento, fechaHoy);
                }
                else
                {
                    movInventario.Clave = svMI.ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(proUni.Empresa.Id, proUni.Sucursal.Id, idTipoPolizaMovimiento, proUni.Fecha);
                }


                movInventario.Empresa = proUni.Empresa;
                movInventario.Sucursal = proUni.Sucursal;
                // Month and year on the header follow the same date as the key, so the movement
                // falls in the period of the production.
                if (utilizarFechaRegistroParaTodo)
                {
                    movInventario.Mes = proUni.Fecha.Month;
                    movInventario.Anio = proUni.Fecha.Year;
                    movInventario.FechaOriginal = proUni.Fecha;
                    movInventario.Fecha = proUni.Hora;
                    movInventario.Hora = proUni.Hora;
                }
                else
                {
                    movInventario.Mes = fechaHoy.Month;
                    movInventario.Anio = fechaHoy.Year;
                    movInventario.FechaOriginal = fechaHoy;
                    movInventario.Fecha = fechaHoy;
                    movInventario.Hora = fechaHoy;
                }
                // Links the movement back to the production by folio and date in its free text.
                movInventario.Observaciones = "Movimiento Automatico generado por la Aplicación de la Producción Folio : " + proUni.Folio + " Fecha : " + proUni.Fecha.ToShortDateString();
                movInventario.TipoPoliza = tipoPoliza;

                List<MovimientoInventarioDetalle> listDetMovInv = new List<MovimientoInventarioDetalle>();

                Debug.WriteLine(DateTime.Now + " Se obtienen movimientos de producto terminado y detalle de producccion(materia prima, insumos)...");
                IList<PostProduccionDetalle> ltsPPDetalle = svPPD.ObtenerDetalledeProductoTermidado(idppe);

                // Both collections come from the loaded record; component quantities are per unit
                // of finished product.
                IList<ProduccionUnitariaArticulosComponentes> ltsProUniArtComp = proUni.ComponentesDetalle;
                IList<ProduccionUnitariaCostoDirectoIndirecto> ltsProUniDirecInDirectos = proUni.CostoDirectoIndirectoDetalle;

                // cantConsumo sums per-unit component quantities and tConsumo sums per-unit
                // quantity times cost, so tConsumo ends as the material cost of one finished unit.
                Int32 orden = 0;
                decimal cantConsumo = 0;
                decimal tConsumo = 0;
                decimal ccNecesario = 0;
                List<ArticulosExistenciaParaProduccion> listaexisten = new List<ArticulosExistenciaParaProduccion>();
                Debug.WriteLine(DateTime.Now + " Consumos de MP, Insumos : " + proUni.ComponentesDetalle.Count);
                foreach (ProduccionUnitariaArticulosComponentes proUniArtComp in ltsProUniArtComp)
                {
                    ccNecesario = 0;
                    // Components with quantity 0 get no exit line and add nothing to the totals.
                    if (proUniArtComp.Cantidad != 0)
                    {
                        #region Salidas Automaticas de Producto Consumido
                        MovimientoInventarioDetalle movInvDet = new MovimientoInventarioDetalle();

                        movInvDet.MovimientoInventario = movInventario;
                        movInvDet.ArticuloServicio = proUniArtComp.Articulo;
                        // Quantity moved is per-unit quantity times production quantity; 0.5 per
                        // unit for 200 units moves 100.
                        movInvDet.CantidadCompra = proUniArtComp.Cantidad * proUni.Cantidad;
                        movInvDet.CantidadVenta = proUniArtComp.Cantidad * proUni.Cantidad;
                        // "A" marks these as exits; the finished-product, scrap and other-product
                        // lines below use "C".
                        movInvDet.CargoAbono = "A";
                        movInvDet.ComprobanteSerie = serieDestinoInventario;
                        movInvDet.ComprobanteFolio = Convert.ToInt64(proUni.Folio);
                        movInvDet.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = idConceptoInventarioParaSalidasIntermedias };
                        Debug.WriteLine(DateTime.Now + " Obteniendo Costo del Articulo : " + proUniArtComp.Articulo.Clave);
                        // Cost and stock are looked up per component account and article. Both
                        // lookups run for every component, even one whose cost is replaced just
                        // below.
                        decimal costofinal = svArtCo.ObtenerCostoFinalNuevo(proUni.Empresa.Id, proUni.Sucursal.Id, proUniArtComp.CuentaInventario.Id, proUniArtComp.Articulo.Id, null, true);
                        Debug.WriteLine(DateTime.Now + " Obtenida...");

                        decimal existen = svArtCo.ObtenerExistenciaArticulo(proUni.Empresa.Id, proUni.Sucursal.Id, proUniArtComp.CuentaInventario.Id, proUniArtComp.Articulo.Id, null, false, "", "");

                        // The component whose code matches desGasInd is priced at
                        // costoUnitarioIndirecto instead of the looked-up cost.
                        if (proUniArtComp.Articulo.Clave == desGasInd)
                        {
                            ccNecesario = costoUnitarioIndirecto;
                            costofinal = ccNecesario;
                        }

                        // Writes the per-unit cost and amount back onto the component, so the
                        // caller sees them in both modes.
                        proUniArtComp.CostoUnitario = costofinal;
                        proUniArtComp.Importe = costofinal * proUniArtComp.Cantidad;

                        // Shortages are collected, not thrown, so every short component is
                        // reported at once. Needing 100 with 80 in stock records Faltan 20, and
                        // any entry blocks the save below.
                        if (movInvDet.CantidadVenta > existen)
                        {
                            ArticulosExistenciaParaProduccion aspp = new ArticulosExistenciaParaProduccion();
                            aspp.ArticuloClave = movInvDet.ArticuloServicio.Clave;
                            aspp.ArticuloNombre = movInvDet.ArticuloServicio.Nombre;
                            aspp.CantidadSalida = movInvDet.CantidadVenta;
                            aspp.Existencia = existen;
                            aspp.Faltan = Math.Abs(existen - movInvDet.CantidadVenta);
                            aspp.IdCuentaInventarioClave = proUniArtComp.CuentaInventario.Clave;
                            aspp.IdCuentaInventarioNombre = proUniArtComp.CuentaInventario.Nombre;
                            listaexisten.Add(aspp);
                        }

                        movInvDet.CostoUnitarioCompra = costofinal;
                        movInvDet.CostoUnitarioVenta = costofinal;
                        movInvDet.CuentaInventario = new CuentaInventario { Id = proUniArtComp.CuentaInventario.Id };
                        movInvDet.FactorConversion = 1;

                        if (utilizarFechaRegistroParaTodo)
                        {
                            movInvDet.Fecha = proUni.Hora;
                            movInvDet.Hora = proUni.Hora;
                        }
                        else
                        {
                            movInvDet.Fecha = fechaHoy;
                            movInvDet.Hora = fechaHoy;
                        }
                        // Amount credited is unit cost times the full quantity moved, matching
                        // CantidadVenta above.
                        movInvDet.ImporteAbono = costofinal * (proUniArtComp.Cantidad * proUni.Cantidad);
                        movInvDet.ImporteCargo = 0;
                        movInvDet.MovimientoAutomatico = true;
                        movInvDet.Orden = orden;
                        movInvDet.Referencia = "Mat.Prima/Insumos";
                        movInvDet.Usuario = new UsuarioDTO
                       {
                           Id = Convert.ToInt32(sm.idUsuario)
                       };
                        listDetMovInv.Add(movInvDet);
                        cantConsumo = cantConsumo + proUniArtComp.Cantidad;
                        tConsumo = tConsumo + (proUniArtComp.Cantidad * costofinal);

                        ListaLotesdeInventario miListLotes = new ListaLotesdeInventario();
                        // For lot-tracked articles, the lots reserved in process for this
                        // component are loaded, given the reserved quantity and concept, and
                        // attached to the line. Each in-process record is deleted as its lot is
                        // attached, and this runs in both modes.
                        if (movInvDet.ArticuloServicio.ManejoLotes)
                        {
                            IList<LotesMovimientosDetalleEnProceso> lotesEnProc = svLotesMovProcUni.ObtenerLotesPoridPostProduccionComponentesDetalle(proUniArtComp.Id);

                            if (lotesEnProc.Count > 0)
                            {
                                foreach (LotesMovimientosDetalleEnProceso lmdep in lotesEnProc)
                                {
                                    LotesdeInventario lote = svLotes.FindById(lmdep.Lote.Id);
                                    lote.CantidadUltimoMovimiento = lmdep.Cantidad;
                                    lote.ConceptoESUltimoMovimiento = movInvDet.ConceptoEntradaSalida;
                                    
                                    miListLotes.Add(lote);
                                    svLotesMovProcUni.Delete(lmdep);
                                }
                            }
                        }
                        
                        // The lot list is attached only when it has entries, so articles without
                        // lots keep the line's own lot list.
                        if (miListLotes != null)
                        {
                            if (miListLotes.Count > 0)
                            {
                                movInvDet.ListaLotesdeInventario = miListLotes;
                            }
                        }
                        #endregion
                    }
                }

                // Lets the caller show which components lack stock, even in calculation mode.
                if (listaexisten.Count > 0)
                {
                    proUni.ListaArticulosSinExistencia = listaexisten;
                }

                decimal cosMovDi = 0;

                // Every direct or indirect cost line adds its amount to the total charged to this
                // production. In apply mode each one is also saved right away as a cost movement.
                foreach (ProduccionUnitariaCostoDirectoIndirecto proUniCosto in ltsProUniDirecInDirectos)
                {
                    cosMovDi = cosMovDi + proUniCosto.Importe;
                    if (soloCalcularCostos == false)
                    {
                        #region Costo Indirecto
                        CostoDirectosIndirectosMovimientoDetalle cosMovDir = new CostoDirectosIndirectosMovimientoDetalle();
                        cosMovDir.Clave = svMovCostoDorectoIndirecto.ObtenerClaveSiguienteMovimientoCostoIndirecto(1, 1);
                        cosMovDir.CostoDirectoIndirecto = proUniCosto.CostoDirectoIndirecto;
                        cosMovDir.DescripcionGasto = "Aplicado a la Produccion: PCU" + proUni.Folio;
                        cosMovDir.Empresa = proUni.Empresa;
                        cosMovDir.Fecha = DateTime.Now;
                        cosMovDir.Importe = 0;
                        // The full cost goes to ImporteACosto, Importe stays 0, and the production
                        // quantity is recorded as the estimated units.
                        cosMovDir.ImporteACosto = proUniCosto.Importe;
                        cosMovDir.NumerodeCheque = "Producción";
                        cosMovDir.Sucursal = proUni.Sucursal;
                        cosMovDir.TipoProducto = proUni.TipoProductoTerminado;
                        cosMovDir.UbicacionProductoTerminado = proUni.UbicacionProductoTerminado;
                        cosMovDir.UnidadesEstimadas = proUni.Cantidad;
                        svMovCostoDorectoIndirecto.Save(cosMovDir);
                        #endregion
                    }
                }

                Debug.WriteLine(DateTime.Now + " Calculando Costo del Producto Terminado...");
                // Example: tConsumo 12 per unit and 200 units give a base of 2400. Adding 600 of
                // direct and indirect cost gives 3000, or 15 per unit. A quantity of 0 makes the
                // division at txtCostoUnitario throw DivideByZeroException, which the catch
                // reports.
                decimal udadesxproducir = 0;
                udadesxproducir = proUni.Cantidad;
                decimal StotalUnitario = 0;
                decimal SIMportetotalXProdxunidad = 0;
                decimal SIMportemasgastosindi = 0;
                decimal sumacostoind = 0;
                decimal txtCostoUnitario = 0;
                decimal txtunitarioporproducir = 0;
                StotalUnitario = cantConsumo;
                txtunitarioporproducir = tConsumo;
                SIMportetotalXProdxunidad = tConsumo * udadesxproducir;
                sumacostoind = cosMovDi;

                SIMportemasgastosindi = SIMportetotalXProdxunidad + sumacostoind;
                txtCostoUnitario = SIMportemasgastosindi / udadesxproducir;
                decimal costoUnitMP = 0;
                if (udadesxproducir != 0)
                {
                    costoUnitMP = tConsumo / udadesxproducir;
                }

                // CostoUnitario holds only the per-unit material cost, while CostoUnitarioTotal
                // includes the share of direct and indirect costs.
                proUni.CostoUnitario = txtunitarioporproducir;
                proUni.ImporteCostoBase = SIMportetotalXProdxunidad;
                proUni.ImporteCostoDirectoIndirecto = sumacostoind;
                proUni.ImporteCostoTotal = SIMportemasgastosindi;
                proUni.CostoUnitarioTotal = txtCostoUnitario;

                //Este es para actualizar el producto terminado en Almacen

                #region Entrada de Producto en Inventario
                LotesdeInventario lote2;
                ListaLotesdeInventario miListLotes2 = new ListaLotesdeInventario();
                // Entry of the finished product into stock: its amount is unit total cost times
                // quantity, so in the example 15 × 200 = 3000, equal to ImporteCostoTotal.
                MovimientoInventarioDetalle movInvDet2 = new MovimientoInventarioDetalle();
                movInvDet2.MovimientoInventario = movInventario;
                movInvDet2.ArticuloServicio = proUni.ArticuloServicio;
                movInvDet2.CantidadCompra = proUni.Cantidad;
                movInvDet2.CantidadVenta = proUni.Cantidad;
                movInvDet2.CargoAbono = "C";
                movInvDet2.ComprobanteSerie = serieDestinoInventario;
                movInvDet2.ComprobanteFolio = Convert.ToInt64(proUni.Folio);
                movInvDet2.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = idConceptoInventarioParaEntradasATerminado };
                movInvDet2.CostoUnitarioCompra = txtCostoUnitario;
                movInvDet2.CostoUnitarioVenta = txtCostoUnitario;

                // Uses the production's finished-goods account when one is set with a non-zero id,
                // otherwise the article's own inventory account.
                Boolean loq = false;
                if (proUni.CuentaInventarioProductoTerminado != null)
                {
                    if (proUni.CuentaInventarioProductoTerminado.Id != 0)
                    {
                        loq = true;
                    }
                }

                movInvDet2.CuentaInventario = loq ? proUni.CuentaInventarioProductoTerminado : proUni.ArticuloServicio.CuentaSAInventario;
                movInvDet2.FactorConversion = 1;
                // Line dates are set only in apply mode; in calculation mode they stay at their
                // defaults.
                if (soloCalcularCostos == false)
                {
                    movInvDet2.Fecha = fechaHoy;
                    movInvDet2.Hora = fechaHoy;
                }
                movInvDet2.ImporteAbono = 0;
                movInvDet2.ImporteCargo = txtCostoUnitario * proUni.Cantidad;
                movInvDet2.MovimientoAutomatico = true;
                // The finished-product line takes the current order value, and the following lines
                // are numbered 1.
                movInvDet2.Orden = orden;
                orden = 1;
                movInvDet2.Referencia = "Producto Terminado";
                movInvDet2.Usuario = new UsuarioDTO
               {
                   Id = Convert.ToInt32(sm.idUsuario)
               };

                // For lot-tracked products, each in-process lot of the production becomes a new
                // active lot (status id 1) with its original quantity as balance, numbered with
                // the production folio. Trazabilidad ends up holding the identifier of the last
                // lot processed.
                if (movInvDet2.ArticuloServicio.ManejoLotes)
                {
                    if (proUni.ListaLotesdeInventarioProduccionEnProceso.Count > 0)
                    {
                        foreach (LotesdeInventarioProduccionEnProceso liLote in proUni.ListaLotesdeInventarioProduccionEnProceso)
                        {
                            lote2 = new LotesdeInventario();
                            lote2.Articulo = liLote.Articulo;
                            lote2.CantidadOriginal = liLote.CantidadOriginal;
                            lote2.CantidadUltimoMovimiento = liLote.CantidadOriginal;
                            lote2.ConceptoES = movInvDet2.ConceptoEntradaSalida;
                            lote2.ConceptoESUltimoMovimiento = movInvDet2.ConceptoEntradaSalida;
                            lote2.CuentaInventario = new CuentaInventarioDTO
                           {
                               Id = movInvDet2.CuentaInventario.Id
                           };

                            lote2.Descripcion = lote2.Descripcion + " Producción Unitaria Folio : " + proUni.Folio + " Fecha : " + proUni.Fecha.ToShortDateString() + " " + proUni.Observaciones;

                            lote2.Empresa = proUni.Empresa;
                            lote2.Sucursal = proUni.Sucursal;
                            lote2.EsProduccionInterna = true;
                            lote2.Estatus = new TiposdeEstatusdeLotes { Id = 1 };
                            lote2.FechaRegistro = fechaHoy;
                            lote2.FechaUltimoMovimiento = fechaHoy;
                            lote2.Identificador = liLote.Identificador;
                            lote2.Numero = proUni.Folio;
                            lote2.NombreEstatus = "Activo";
                            lote2.Saldo = liLote.CantidadOriginal;

                            proUni.Trazabilidad = lote2.Identificador;
                            miListLotes2.Add(lote2);
                        }
                    }
                }
                if (miListLotes2 != null)
                {
                    if (miListLotes2.Count > 0)
                    {
                        movInvDet2.ListaLotesdeInventario = miListLotes2;
                    }
                }
                listDetMovInv.Add(movInvDet2);
                #endregion

                Debug.WriteLine(DateTime.Now + " Validando Producto Generado...");
                //Movidimiento automatico Merma y Otros Productos

                Int64 IdArticuloMerma = 0;

                // Scrap is found by article code; a null or "-1" result leaves the id at 0, and
                // then no scrap line is added.
                if (proUni.ArticuloServicio.ManejaMermaSobrePT)
                {
                    String strArtMerma = proUni.ArticuloServicio.ArticuloMermaSobrePT;

                    if (!String.IsNullOrEmpty(strArtMerma))
                    {
                        Object oIdArt = svBaseDatos.ExecuteScalar(currentTransaction, "select id from tblArticulos where clave = '" + strArtMerma.Replace("'", "''") + "'");
                        if (oIdArt != null)
                        {
                            if (oIdArt.ToString() != "-1")
                            {
                                IdArticuloMerma = Int64.Parse(oIdArt.ToString());
                            }
                        }
                    }
                    if (IdArticuloMerma > 0)
                    {
                        #region Entrada Merma
                        MovimientoInventarioDetalle movInvDet3 = new MovimientoInventarioDetalle();

                        movInvDet3.MovimientoInventario = movInventario;
                        movInvDet3.ArticuloServicio = new ArticuloDTO
                       {
                           Id = IdArticuloMerma
                       };
                        // Scrap quantity is production quantity times the article's scrap factor;
                        // 200 units with factor 0.05 enter 10 units at the same unit cost, so 10 ×
                        // 15 = 150.
                        movInvDet3.CantidadCompra = proUni.Cantidad * proUni.ArticuloServicio.FactorMermaSobrePT;
                        movInvDet3.CantidadVenta = proUni.Cantidad * proUni.ArticuloServicio.FactorMermaSobrePT;
                        movInvDet3.CargoAbono = "C";
                        movInvDet3.ComprobanteSerie = serieDestinoInventario;
                        movInvDet3.ComprobanteFolio = Convert.ToInt64(proUni.Folio);
                        movInvDet3.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = idConceptoInventarioParaEntradasATerminado };
                        movInvDet3.CostoUnitarioCompra = txtCostoUnitario;
                        movInvDet3.CostoUnitarioVenta = txtCostoUnitario;


                        // Same account rule as the finished product; loq keeps the value already
                        // set above, so a finished-goods account found there is used here too.
                        if (proUni.CuentaInventarioProductoTerminado != null)
                        {
                            if (proUni.CuentaInventarioProductoTerminado.Id != 0)
                            {
                                loq = true;
                            }
                        }

                        movInvDet3.CuentaInventario = loq ? proUni.CuentaInventarioProductoTerminado : proUni.ArticuloServicio.CuentaSAInventario;
                        movInvDet3.FactorConversion = 1;
                        if (soloCalcularCostos == false)
                        {
                            movInvDet3.Fecha = fechaHoy;
                            movInvDet3.Hora = fechaHoy;
                        }
                        movInvDet3.ImporteAbono = 0;
                        movInvDet3.ImporteCargo = txtCostoUnitario * movInvDet3.CantidadVenta;
                        movInvDet3.MovimientoAutomatico = true;
                        movInvDet3.Orden = orden;
                        movInvDet3.Referencia = "Producto Merma";
                        movInvDet3.Usuario = new UsuarioDTO
                       {
                           Id = Convert.ToInt32(sm.idUsuario)
                       };
                        listDetMovInv.Add(movInvDet3);

                        orden = 1;
                        #endregion
                    }
                }



                Int64 IdArticuloOtrosprocutos = 0;


                // Other by-products follow the scrap pattern. The lookup result is parsed as the
                // id, and a line is added only when that id is positive.
                if (proUni.ArticuloServicio.ManejaOtrosProdSobrePT)
                {
                    String strArtOtrosProductos = proUni.ArticuloServicio.ArticuloOtrosProdSobrePT;

                    if (!String.IsNullOrEmpty(strArtOtrosProductos))
                    {
                        Object oIdArt = svBaseDatos.ExecuteScalar(currentTransaction, "select id from tblArticulos where clave = '" + strArtOtrosProductos.Replace("'", "''") + "'");
                        if (oIdArt != null)
                        {
                            IdArticuloOtrosprocutos = Int64.Parse(oIdArt.ToString());
                        }
                    }

                    if (IdArticuloOtrosprocutos > 0)
                    {
                        #region Entrada Otros Productos
                        MovimientoInventarioDetalle movInvDet4 = new MovimientoInventarioDetalle();

                        movInvDet4.MovimientoInventario = movInventario;
                        movInvDet4.ArticuloServicio = new ArticuloDTO
                          {
                              Id = IdArticuloOtrosprocutos
                          };
                        // Quantity is production quantity times the article's other-products
                        // factor, valued at the finished product's unit cost.
                        movInvDet4.CantidadCompra = proUni.Cantidad * proUni.ArticuloServicio.FactorOtrosProdSobrePT;
                        movInvDet4.CantidadVenta = proUni.Cantidad * proUni.ArticuloServicio.FactorOtrosProdSobrePT;
                        movInvDet4.CargoAbono = "C";
                        movInvDet4.ComprobanteSerie = serieDestinoInventario;
                        movInvDet4.ComprobanteFolio = Convert.ToInt64(proUni.Folio);
                        movInvDet4.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = idConceptoInventarioParaEntradasATerminado };
                        movInvDet4.CostoUnitarioCompra = txtCostoUnitario;
                        movInvDet4.CostoUnitarioVenta = txtCostoUnitario;


                        if (proUni.CuentaInventarioProductoTerminado != null)
                        {
                            if (proUni.CuentaInventarioProductoTerminado.Id != 0)
                            {
                                loq = true;
                            }
                        }

                        movInvDet4.CuentaInventario = loq ? proUni.CuentaInventarioProductoTerminado : proUni.ArticuloServicio.CuentaSAInventario;
                        movInvDet4.FactorConversion = 1;
                        if (soloCalcularCostos == false)
                        {
                            movInvDet4.Fecha = fechaHoy;
                            movInvDet4.Hora = fechaHoy;
                        }
                        movInvDet4.ImporteAbono = 0;
                        movInvDet4.ImporteCargo = txtCostoUnitario * movInvDet4.CantidadVenta;
                        movInvDet4.MovimientoAutomatico = true;
                        movInvDet4.Orden = orden;
                        movInvDet4.Referencia = "Producto Otros Productos";
                        movInvDet4.Usuario = new UsuarioDTO
                         {
                             Id = Convert.ToInt32(sm.idUsuario)
                         };
                        listDetMovInv.Add(movInvDet4);
                        orden = 1;
                        #endregion
                    }
                }

                // The header now carries every line: component exits first, then the finished
                // product, and then scrap and other products when present.
                movInventario.MovimientosDetalle = listDetMovInv;

                // Saving needs apply mode and an empty shortage list. SaveSL persists the
                // movement, the record's notes gain the movement key, date and policy type, and
                // UpdateSL persists the record.
                if (soloCalcularCostos == false)
                {
                    if (listaexisten.Count == 0)
                    {
                        Debug.WriteLine(DateTime.Now + " Guardando Movimientos de Inventario y Kardex...");
                        svMI.SaveSL(movInventario);
                        proUni.Observaciones += " Producción Aplicada con Movimiento Inventario numero: " + movInventario.Clave.ToString() + " con Fecha:  " + movInventario.Fecha.ToShortDateString() + " con Tipo de Poliza:  " + movInventario.TipoPoliza.Clave;
                        // Stored as text in day/month/year 24-hour format rather than as a date.
                        proUni.FechaHoraAplicado = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                        
                        Debug.WriteLine(DateTime.Now + " Actualizando Producción...");
                        UpdateSL(proUni);

                    }
                    else
                    {
                        // On shortage nothing is saved and the finished flag and date are cleared,
                        // so the caller gets the record back unapplied along with the shortage
                        // list.
                        Debug.WriteLine(DateTime.Now + " Existen Articulos sin Stock, Excepción...");
                        proUni.ListaArticulosSinExistencia = listaexisten;
                        proUni.FechaTerminada = null;
                        proUni.Terminada = false;
                    }
                }
                // Set in both modes and on the shortage path, so it records the last time costs
                // were worked out.
                proUni.FechaHoraCalculado = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");

                Debug.WriteLine(DateTime.Now + " Finalizando Proceso de Calculo/Aplicacion de Producción...");

                return proUni;
            }
            catch (Exception exc)
            {
                // Rolls back the current transaction of the session's database. The error is not
                // rethrown, so callers must check Terminada and RazonesNoTerminada to detect
                // failure.
                Debug.WriteLine(DateTime.Now + " Existe excepción al realizar Calculo/Aplicación Verifique Error." + exc.Message);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());

                // Undoes the in-memory finished marks set earlier, so the returned record never
                // looks applied after a failure.
                proUni.Terminada = false;
                proUni.FechaTerminada = null;
                proUni.HoraTerminada = null;

                proUni.RazonesNoTerminada = "No se pudo Aplicar la Producción :" + exc.Message;

                return proUni;
            }
        }
    }
}
