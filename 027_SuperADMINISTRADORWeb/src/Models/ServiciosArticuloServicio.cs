/*
 * Implements the application service for articles (ArticuloServicio). It turns form and mobile
 * input into entities, persists them through the NHibernate DAOs, and answers price, tax, stock,
 * key-numbering and loyalty-point questions, mostly by sending SQL text to the ServiciosBaseDatos
 * object looked up from the Spring context inside each method that needs it. State shared across
 * methods is the ASP.NET session (currentDataBase, idUsuario, idEmpresa, idSucursal), which
 * selects the current SqlTransaction from NHibernateHelper. A typical save runs ObtenerArticulo or
 * ObtenerArticuloMovil to build the entity, then SaveSL or UpdateSL, which rewrite locations
 * through InsertarUbicaciones and finish with ColocarPrefijos. Price lookups chain
 * ObtenerPrecioBase to the dated ObtenerHistoricoPrecioVenta, which filters the full history
 * loaded by the single-argument overload.
 */
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Definicion de ServiciosArticuloServicio 
    /// </summary>
    public partial class ServiciosArticuloServicio : ServiciosBarraBotones<ArticuloServicio, Int64>, IServiciosArticuloServicio
    {
        /// <summary>
        /// Primary DAO, also handed to the base class; ORM reads and writes such as FindById,
        /// FindByProperties, Save, Update and the kit and line helpers go through it.
        /// </summary>
        private IArticuloServicioDAO _DAO;
        private SessionManager sm = new SessionManager();
        /// <summary>
        /// Second DAO of the same interface, injected as a separate parameter; FindAll,
        /// ObtenerLineaArticuloSQL, BuscarArticuloPorClaves and BusquedaGenericaSQL use it instead
        /// of _DAO.
        /// </summary>
        private IArticuloServicioDAO _DAO_SQL;
        private IEspecialesDAO _ESPDAO;
        /// <summary>
        /// User DAO; ObtenerArticulo and ObtenerArticuloMovil load the acting user with it to stamp
        /// InformacionGenerica.CodigoPersona.
        /// </summary>
        private IUsuarioDAO _USUDAO;

        /// <summary>
        /// Constructor de Servicios ArticuloServicio 
        /// </summary>
        /// <param name="dao">Es la referencia al data access object de ArticuloServicio</param>
        public ServiciosArticuloServicio(IArticuloServicioDAO dao, IEspecialesDAO dao2, IUsuarioDAO dao3, IArticuloServicioDAO daoSQL)
            : base(dao)
        {
            // The dao given to the base constructor is kept here too, so base-class operations and
            // direct _DAO calls work on the same object, while daoSQL arrives as its own
            // parameter.
            _DAO = dao;
            _ESPDAO = dao2;
            _USUDAO = dao3;
            _DAO_SQL = daoSQL;
        }
        /// <summary>
        /// Metodo que Obtiene el TKLs
        /// </summary>
        public decimal ObtenerTKL(long idArticulo, decimal cantidad)
        {
            // Computes a volume figure for a quantity of an article: cantidad times the article's
            // capacidadCodigo divided by 1000. Capacities of all articles are read once per
            // ASP.NET session and cached under the key capacidadesArticulo, so capacity edits made
            // after the first call in a session are not seen until a new session. Example:
            // cantidad 12 and capacidadCodigo 500 give 12 × 500 / 1000 = 6.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            decimal total = 0;
            // Zero or negative quantities return 0 without touching the cache or the database.
            if (cantidad > 0)
            {
                Dictionary<long, decimal> capacidadesArticulo = new Dictionary<long, decimal>();
                DataTable dtpasado;
                // The first call in a session loads id and capacidadCodigo (null read as 0) for
                // every row of tblArticulos and stores the dictionary in the session; later calls
                // cast the stored object back.
                if (HttpContext.Current.Session["capacidadesArticulo"] == null)
                {
                    dtpasado = servicioBasesDatos.ObtenerDataTable(transaction, "select id,isnull(capacidadCodigo,0) from tblArticulos");
                    foreach (DataRow row in dtpasado.Rows)
                    {
                        capacidadesArticulo.Add(Convert.ToInt64(row[0]), Convert.ToDecimal(row[1]));
                    }
                    HttpContext.Current.Session["capacidadesArticulo"] = capacidadesArticulo;
                }
                else
                {
                    capacidadesArticulo = (Dictionary<long, decimal>)HttpContext.Current.Session["capacidadesArticulo"];
                }

                // The indexer throws KeyNotFoundException when idArticulo was not in tblArticulos
                // at the moment the cache was filled, for example an article created later in the
                // same session.
                decimal litrosDeCapacidad = capacidadesArticulo[idArticulo];
                 total = cantidad * litrosDeCapacidad / 1000;
            }
            return total;
        }


        public decimal ObtenerPrecioEspecial(string codigoBarra, decimal cantidad, int idCliente)
        {
            // Prices a quantity of a barcode for one customer from that customer's earlier sales
            // lines, taken in FIFO order by emission date. Only lines of non-cancelled documents
            // whose document-type clave is 30 or 31 and that pass the fixed company and customer
            // rfc filters count. When the quantity fits within what remains available on those
            // lines, the price of the line where the running total first covers it is returned;
            // otherwise, or with no lines, the latest line's precioBase is returned, 0 if there is
            // none.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            decimal resultado = 0;
            // The batch fills a table variable whose result columns are, by position: 0 identity,
            // 1 detail id, 2 codigoBarra, 3 descripcion, 4 disponible (cantidad1 minus credited
            // quantity), 5 precioFacturado (from precioBase), 6 fechaEmision, 7 sumaTotal.
            // sumaTotal repeats on every row the sum of disponible over all matching lines,
            // including lines the final filter drops for negative disponible. Rows come back
            // ordered by fechaEmision, then disponible. The barcode is quote-escaped and idCliente
            // is an int before both are embedded.
            string script = string.Format(@"
                          DECLARE @tabla TABLE
                          (
                            id int identity, 
                            idDetalle bigint,
                            codigoBarra varchar(50),
                            descripcion varchar(1500),
                            disponible decimal(18,6),
                            precioFacturado decimal(18,6),
                            fechaEmision smalldatetime,
                            sumaTotal decimal(18,6)
                          )

                          INSERT INTO @tabla
                          select
                          det.id,
                          det.codigoBarra,
                          det.descripcion,
                          det.cantidad1 - isnull(det.cantidadEnNotaCredito,0) as disponible,
                          det.precioBase,
                          doc.fechaEmision,
                            (
			                            select
			                            sum(det.cantidad1 - isnull(det.cantidadEnNotaCredito,0)) as disponible
			                            from tblDocumentosVentasEmitidosDetalle det with(nolock)
			                            inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
			                            inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
			                            inner join tblTiposDocumentos td with(nolock) on td.id = tcv.idComprobanteTipo
			                            inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
			                            inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
			                            where emp.rfc = 'AAA010101AA1' 
				                              and cli.rfc = 'BBB010101BB2' 
                                        and cli.id = {1}
				                              and (td.clave = 30 or td.clave = 31)
				                              and doc.fechaCancelacion is null 
				                              and  codigoBarra = '{0}'
				                  )
                          from tblDocumentosVentasEmitidosDetalle det with(nolock)
                          inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                          inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                          inner join tblTiposDocumentos td with(nolock) on td.id = tcv.idComprobanteTipo
                          inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                          inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                          where emp.rfc = 'AAA010101AA1' 
	                                  and cli.rfc = 'BBB010101BB2'
                                    and cli.id = {1}
	                                  and (td.clave = 30 or td.clave = 31)
                                      and doc.fechaCancelacion is null 
	                                  and  codigoBarra = '{0}'
	                                  select * from  @tabla where disponible >= 0
	                                  order by fechaEmision,disponible", EscaparComillas(codigoBarra), idCliente);
            // Fallback query: precioBase of the most recent matching line by fechaEmision, wrapped
            // in isnull so an empty match gives the cast below 0 rather than DBNull.
            string scriptUltimaCompra = string.Format(@"
                                select isnull((select
                                top 1 det.precioBase
                                from tblDocumentosVentasEmitidosDetalle det with(nolock)
                                inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                                inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                                inner join tblTiposDocumentos td with(nolock) on td.id = tcv.idComprobanteTipo
                                inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                                inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                                where emp.rfc = 'AAA010101AA1' 
	                                  and cli.rfc = 'BBB010101BB2'
                                    and cli.id = {1}
	                                  and (td.clave = 30 or td.clave = 31)
                                      and doc.fechaCancelacion is null 
	                                  and det.codigoBarra = '{0}'
	                                  order by doc.fechaEmision desc),0)", EscaparComillas(codigoBarra), idCliente);

            DataTable dt = servicioBasesDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), script);

            if (dt.Rows.Count > 0)
            {
                // Column 7 is sumaTotal, the same on every row, so row 0 gives the total
                // available; asking for more than that switches to the last-sale price.
                decimal ultimoDisponibleFIFO = (decimal)dt.Rows[0][7];
                if (cantidad > ultimoDisponibleFIFO)
                {
                    resultado = (decimal)servicioBasesDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), scriptUltimaCompra);
                }
                else
                {
                    // Walks the rows in FIFO order adding disponible (column 4) and returns
                    // precioFacturado (column 5) of the first row where the running sum reaches
                    // cantidad. Example: rows with disponible 5 at price 10 and 8 at price 12,
                    // cantidad 7: after row 1 the sum is 5 (< 7), after row 2 it is 13 (≥ 7), so
                    // the result is 12. A cantidad of 0 or less takes the first row's price.
                    decimal sumaFIFO = 0;
                    decimal disponiblevalido = 0;

                    foreach (DataRow row in dt.Rows)
                    {
                        disponiblevalido = (decimal)row[4];
                        sumaFIFO = sumaFIFO + disponiblevalido;
                        if (cantidad <= sumaFIFO)
                        {
                            resultado = (decimal)row[5];
                            break;
                        }
                    }
                }
            }
            else
            {
                // No matching lines at all: the same last-sale fallback, which yields 0 when the
                // customer never bought the barcode.
                resultado = (decimal)servicioBasesDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), scriptUltimaCompra);
            }

            return resultado;
        }


        /// <summary>
        /// Metodo especializado qe obtiene articulo por id de sucursal
        /// </summary>
        public List<ArticuloServicio> ObtenerArticulosPorIdSucursal(int idSucursal)
        {
            return _DAO.ObtenerArticulosPorIdSucursal(idSucursal);
        }

        public bool verificarCodigoPorEmpresaSucursal(long idArticulo, string codigo, int empresa, int sucursal)
        {
            return _DAO.verificarCodigoPorEmpresaSucursal(idArticulo, codigo, empresa, sucursal);
        }

        public void EliminarArticuloClienteRelacionado(int idArticulo)
        {
            _DAO.EliminarArticuloClienteRelacionado(idArticulo);
        }

        public ArticuloServicio ObtenerArticulo(int id, int empresa, int sucursal, string clave, string nombre, string nombreCorto,
                                                bool manejoDescripcionAdicional, bool manejoSerie, bool manejoCostoIdentificado, bool manejoInfoAduanera,
                                                string cuentaPredial, bool manejoColor, bool manejoTalla, string codigosExtras, Array historicosPrecios, Array historicosOfertas, int clase,
                                                int tipo, int? categoria, int linea, int cuentaSAInventario, string localizacion, int monedaDelPrecio, int unidadMedidaUno,
                                                int numeroDecimalesUno, int? unidadMedidaDos, int? numeroDecimalesDos, int? proveedor, string codigoEspecial, int? maximo,
                                                int? minimo, int? reOrden, int? cantidadComprar, int? diasFrecuenciaCompra, int? diasSurtidoProveedor, int? UnidadMedidaCompra,
                                                int? NumeroDecimalesCompra, decimal? UnidadVentaCompra, bool SaleCompraSugerida, decimal costo, decimal existencia,
                                                Array presupuestos, string[] valoresEspeciales, string fechaBaja, string comentarios, int idUsuario, bool noImprimirEnFactura)
        {
            // Builds, without saving, the entity for an add (id 0) or an edit (any other id) from
            // the form's parameters; the caller persists it with Save or SaveSL. Nested references
            // such as Empresa, Linea or Moneda are new objects carrying only an Id, so the ORM
            // links them by key. Price histories, offers, budgets and the Disponible slots are
            // merged from delimited strings and arrays as described below.
            ArticuloServicio articuloServicio = new ArticuloServicio();

            // Edits start from the stored entity through FindById, which also sets
            // ManejaListaPrecio from the company setting; adds start from a blank entity.
            if (!id.Equals(0)) //Edicion
            {
                articuloServicio = FindById(id);
            }
            else //Alta
            {
                ArticuloServicio articuloRepetido;
                string[] columns = { "Nombre", "Empresa.Id", "Sucursal.Id" };
                // On add, another article with the same Nombre in the same company and branch is
                // rejected before any field is copied; edits skip this check.
                articuloRepetido = _DAO.FindByProperties(columns, new object[] { nombre, empresa, sucursal });

                if (articuloRepetido != null)
                {
                    throw new VelleLioException("No se acepta nombre existente: " + articuloRepetido.Clave + " " + articuloRepetido.Nombre);
                }
            }

            articuloServicio.Empresa = new EmpresaDTO();
            articuloServicio.Empresa.Id = empresa;
            articuloServicio.Sucursal = new SucursalDTO();
            articuloServicio.Sucursal.Id = sucursal;
            // Clave is stored upper-case; a null clave throws NullReferenceException.
            articuloServicio.Clave = clave.ToUpper();
            articuloServicio.Nombre = nombre;
            articuloServicio.NombreCorto = nombreCorto;
            // The flag is false only for an empty string; a null codigosExtras compares unequal to
            // "" and sets the flag true. The same rule sets ManejoCuentaPredial from cuentaPredial
            // below.
            articuloServicio.ManejoOtrosCodigos = codigosExtras == "" ? false : true;
            articuloServicio.ManejoDescripcionAdicional = manejoDescripcionAdicional;
            articuloServicio.ManejoSerie = manejoSerie;
            articuloServicio.ManejoCostoIdentificado = manejoCostoIdentificado;
            articuloServicio.ManejoInfoAduanera = manejoInfoAduanera;
            articuloServicio.ManejoCuentaPredial = cuentaPredial == "" ? false : true;
            articuloServicio.CuentaPredial = cuentaPredial;
            articuloServicio.ManejoColor = manejoColor;
            articuloServicio.ManejoTalla = manejoTalla;
            articuloServicio.CodigosExtras = codigosExtras;

            articuloServicio.ClaseArticulo = new ClaseArticulo();
            articuloServicio.ClaseArticulo.Id = clase;

            articuloServicio.TipoArticulo = new TipoArticulo();
            articuloServicio.TipoArticulo.Id = tipo;

            // Convert.ToInt16 narrows the category id, so values outside the short range throw
            // OverflowException; null clears the category.
            if (categoria != null)
            {
                articuloServicio.Categoria = new CategoriaArticulo();
                articuloServicio.Categoria.Id = Convert.ToInt16(categoria);
            }
            else
            {
                articuloServicio.Categoria = null;
            }

            articuloServicio.Linea = new Linea();
            articuloServicio.Linea.Id = linea;

            articuloServicio.CuentaSAInventario = new CuentaInventario();
            articuloServicio.CuentaSAInventario.Id = cuentaSAInventario;

            articuloServicio.Localizacion = localizacion;

            articuloServicio.MonedaDelPrecio = new Moneda();
            articuloServicio.MonedaDelPrecio.Id = monedaDelPrecio;

            articuloServicio.UnidadMedidaUno = new UnidadMedida();
            articuloServicio.UnidadMedidaUno.Id = unidadMedidaUno;
            articuloServicio.NumeroDecimalesUno = (decimal)numeroDecimalesUno;
            articuloServicio.NoImprimirEnFactura = noImprimirEnFactura;
            // A second unit is set only when unidadMedidaDos has a value; its decimals go through
            // Convert.ToInt16 on the boxed nullable, so a null numeroDecimalesDos becomes 0 in
            // that case.
            if (unidadMedidaDos != null)
            {
                articuloServicio.UnidadMedidaDos = new UnidadMedida();
                articuloServicio.UnidadMedidaDos.Id = Convert.ToInt16(unidadMedidaDos);
                articuloServicio.NumeroDecimalesDos = Convert.ToInt16(numeroDecimalesDos);
            }
            else
            {
                articuloServicio.UnidadMedidaDos = null;
                articuloServicio.NumeroDecimalesDos = null;
            }

            // Dates of price histories added in this call (Mas) and of existing histories updated
            // in this call (Menos); the deletion pass keeps only histories whose Desde appears in
            // one of these two lists.
            ArrayList arregloCambiosHistoricosPreciosMasGuardado = new ArrayList();
            ArrayList arregloCambiosHistoricosPreciosMenosGuardado = new ArrayList();
            string[] ArrayOtrosCodigosV;
            string[] ArrayOtrosCodigosTablaVenta;
            string[] ArrayOtrosCodigosO;
            int unCodigo;
            ArticuloHistoricoPrecioVenta ahpv = new ArticuloHistoricoPrecioVenta();
            bool isNew;

            // Each entry reads Desde|PrecioBase|list|tax id|tier list. The block runs only when
            // the array has entries and the first one is non-empty; otherwise
            // HistoricosPrecioVenta becomes null. Every entry must split into at least five
            // fields, or the index reads below throw IndexOutOfRangeException.
            if ((historicosPrecios.Length > 0) && (historicosPrecios.GetValue(0).ToString() != ""))
            {
                for (unCodigo = 0; (unCodigo < historicosPrecios.Length); unCodigo++)
                {
                    // 0 = Desde, 1 = Precio Base, 2 = Lista de precio, 3 = Impuesto, 4 =* otros codigos ( tabla precios )
                    //20/04/2012|3280|5|1
                    ArrayOtrosCodigosV = ((string[])historicosPrecios)[unCodigo].Split(new Char[] { '|' });
                    ahpv = new ArticuloHistoricoPrecioVenta();

                    // isNew is left true when a history with the same Desde already exists and set
                    // to false when a new one is created; the add/update branch at the end of the
                    // loop reads it with exactly that meaning.
                    isNew = true;

                    if (articuloServicio.HistoricosPrecioVenta == null)
                    {
                        articuloServicio.HistoricosPrecioVenta = new List<ArticuloHistoricoPrecioVenta>();
                    }
                    // Matches an existing history by Desde, parsed with DateTime.Parse in the
                    // current culture, so the submitted date text must be in that culture's
                    // format.
                    ahpv = articuloServicio.HistoricosPrecioVenta.Where(f => f.Desde.Equals(DateTime.Parse(ArrayOtrosCodigosV.GetValue(0).ToString()))).ToList().FirstOrDefault();
                    if (ahpv == null)
                    {
                        isNew = false;
                        ahpv = new ArticuloHistoricoPrecioVenta();
                    }

                    ahpv.Articulo = articuloServicio;
                    ahpv.Desde = DateTime.Parse(ArrayOtrosCodigosV.GetValue(0).ToString());
                    ahpv.PrecioBase = decimal.Parse(ArrayOtrosCodigosV.GetValue(1).ToString());

                    // The tax reference is replaced only when field 3 is non-empty; an empty field
                    // keeps whatever tax an existing history already had.
                    if ((ArrayOtrosCodigosV[3] != "") && (ArrayOtrosCodigosV[3] != null))
                    {
                        ahpv.Impuesto = new ArticuloImpuestoAplicable();
                        ahpv.Impuesto.Id = int.Parse(ArrayOtrosCodigosV.GetValue(3).ToString());
                    }

                    // Field 4 holds comma-separated tiers of Hasta-Precio-Descuento, empty parts
                    // becoming 0. Example: "10-95-0,50-90-" yields tiers (Hasta 10, Precio 95,
                    // Descuento 0) and (Hasta 50, Precio 90, Descuento 0). A tier is added only
                    // when no tier with the same Hasta is already on the history, so on an
                    // existing history a resubmitted Hasta keeps its old price and discount.
                    if (ArrayOtrosCodigosV[4] != "")
                    {
                        if (ahpv.TablaPrecio == null)
                        {
                            ahpv.TablaPrecio = new List<ArticuloTablaPrecio>();
                        }

                        for (int unCodigo2 = 0; (unCodigo2 < ArrayOtrosCodigosV[4].Split(new Char[] { ',' }).Length); unCodigo2++)
                        {
                            ArticuloTablaPrecio atp = new ArticuloTablaPrecio();
                            ArrayOtrosCodigosTablaVenta = ((string)ArrayOtrosCodigosV.GetValue(4)).Split(new Char[] { ',' }).GetValue(unCodigo2).ToString().Split(new Char[] { '-' });
                            atp.HistoricoPrecioVenta = ahpv;
                            atp.Descuento = ArrayOtrosCodigosTablaVenta[2] == "" ? 0 : decimal.Parse(ArrayOtrosCodigosTablaVenta[2]);
                            atp.Hasta = ArrayOtrosCodigosTablaVenta[0] == "" ? 0 : int.Parse(ArrayOtrosCodigosTablaVenta[0]);
                            atp.Precio = ArrayOtrosCodigosTablaVenta[1] == "" ? 0 : decimal.Parse(ArrayOtrosCodigosTablaVenta[1]);

                            if (ahpv.TablaPrecio.Where(p => p.Hasta == atp.Hasta).ToList().Count == 0)
                            {
                                ahpv.TablaPrecio.Add(atp);
                            }

                        }

                    }

                    //se guarda cuando es nuevo

                    if (!isNew)
                    {
                        // New histories are attached to the entity and their date recorded in the
                        // added list.
                        articuloServicio.HistoricosPrecioVenta.Add(ahpv);
                        arregloCambiosHistoricosPreciosMasGuardado.Add(DateTime.Parse(ArrayOtrosCodigosV.GetValue(0).ToString()));
                        
                    }
                    else //se encontro en los que ya existian se actualizara
                    {
                        // Existing histories were edited in place, so only their date is recorded.
                        arregloCambiosHistoricosPreciosMenosGuardado.Add(DateTime.Parse(ArrayOtrosCodigosV.GetValue(0).ToString()));
                    }
                }
            }
            else
            {
                articuloServicio.HistoricosPrecioVenta = null;
            }

            //Eliminacion de historicos de precios
            if (historicosPrecios.GetValue(0).ToString() != "")
            {
                // Walks positions historicosPrecios.Length - 1 down to 0 of the entity's
                // collection and removes any history whose Desde was neither added nor updated in
                // this call, that is, one the form no longer submits. Going backwards keeps the
                // positions not yet visited valid after each Remove.
                for (unCodigo = historicosPrecios.Length; (unCodigo > 0); unCodigo--)
                {
                    ahpv = articuloServicio.HistoricosPrecioVenta[unCodigo - 1];
                    bool deleteAhpv = true;

                    if (arregloCambiosHistoricosPreciosMasGuardado.Contains(ahpv.Desde))
                    {
                        deleteAhpv = false;
                    }

                    if (arregloCambiosHistoricosPreciosMenosGuardado.Contains(ahpv.Desde))
                    {
                        deleteAhpv = false;
                    }

                    if (deleteAhpv)
                    {
                        articuloServicio.HistoricosPrecioVenta.Remove(ahpv);
                    }
                }
            }

            // Offer bookkeeping mirrors the price histories, but its keys are the raw submitted
            // Desde and Hasta texts concatenated, not parsed dates.
            ArrayList arregloCambiosHistoricosOfertasMasGuardado = new ArrayList();
            ArrayList arregloCambiosHistoricosOfertasMenosGuardado = new ArrayList();

            // Each offer entry reads Inicio|Fin|PorcentajeDescuento|PrecioBase|Precio and needs at
            // least five fields; empty numeric fields become 0. An empty first entry sets
            // HistoricosOferta to null.
            if ((historicosOfertas.Length > 0) && (historicosOfertas.GetValue(0).ToString() != ""))
            {
                for (unCodigo = 0; (unCodigo < historicosOfertas.Length); unCodigo++)
                {
                    //   | Fecha Inicio | Fecha Fin | % Descuento | PrecioBase |
                    //Ej.20/04/2012|22/04/2012|5

                    ArrayOtrosCodigosO = ((string[])historicosOfertas)[unCodigo].Split(new Char[] { '|' });
                    ArticuloHistoricoOferta aho = new ArticuloHistoricoOferta();
                    isNew = true;

                    if (articuloServicio.HistoricosOferta == null)
                    {
                        articuloServicio.HistoricosOferta = new List<ArticuloHistoricoOferta>();
                    }
                    // An existing offer matches only when both Desde and Hasta equal the parsed
                    // dates; isNew carries the same meaning as for price histories.
                    aho = articuloServicio.HistoricosOferta.Where(f => f.Desde.Equals(DateTime.Parse(ArrayOtrosCodigosO.GetValue(0).ToString()))
                                                                    && f.Hasta.Equals(DateTime.Parse(ArrayOtrosCodigosO.GetValue(1).ToString()))).ToList().FirstOrDefault();
                    if (aho == null)
                    {
                        isNew = false;
                        aho = new ArticuloHistoricoOferta();
                    }

                    aho.Desde = DateTime.Parse(ArrayOtrosCodigosO.GetValue(0).ToString());
                    aho.Hasta = DateTime.Parse(ArrayOtrosCodigosO.GetValue(1).ToString());
                    aho.PorcentajeDescuento = decimal.Parse((ArrayOtrosCodigosO.GetValue(2).ToString() == "" ? "0" : ArrayOtrosCodigosO.GetValue(2).ToString()));
                    aho.PrecioBase = decimal.Parse((ArrayOtrosCodigosO.GetValue(3).ToString() == "" ? "0" : ArrayOtrosCodigosO.GetValue(3).ToString()));
                    aho.Precio = decimal.Parse((ArrayOtrosCodigosO.GetValue(4).ToString() == "" ? "0" : ArrayOtrosCodigosO.GetValue(4).ToString()));

                    //se guarda cuando es nuevo
                    if (!isNew)
                    {
                        articuloServicio.HistoricosOferta.Add(aho);
                        arregloCambiosHistoricosOfertasMasGuardado.Add(ArrayOtrosCodigosO.GetValue(0).ToString() + ArrayOtrosCodigosO.GetValue(1).ToString());
                    }
                    else //se encontro en los que ya existian se actualizara
                    {
                        arregloCambiosHistoricosOfertasMenosGuardado.Add(ArrayOtrosCodigosO.GetValue(0).ToString() + ArrayOtrosCodigosO.GetValue(1).ToString());
                    }
                }
            }
            else
            {
                articuloServicio.HistoricosOferta = null;
            }

            //Eliminacion de historicos de ofertas
            if (historicosOfertas.GetValue(0).ToString() != "")
            {
                // Deletion rebuilds each offer's key by formatting Desde and Hasta as dd/M/yyyy
                // (day padded to two digits, month unpadded, four-digit year) and concatenating
                // them; an offer survives only when that text equals a key recorded from the
                // submitted strings, so submitted dates must have exactly that shape to be kept.
                // Positions are walked backwards for the same reason as above.
                for (unCodigo = historicosOfertas.Length; (unCodigo > 0); unCodigo--)
                {
                    ArticuloHistoricoOferta aho = articuloServicio.HistoricosOferta[unCodigo - 1];
                    bool deleteAhpv = true;

                    if (arregloCambiosHistoricosOfertasMasGuardado.Contains(aho.Desde.ToString("dd/M/yyyy") + aho.Hasta.ToString("dd/M/yyyy")))
                    {
                        deleteAhpv = false;
                    }
                    if (arregloCambiosHistoricosOfertasMenosGuardado.Contains(aho.Desde.ToString("dd/M/yyyy") + aho.Hasta.ToString("dd/M/yyyy")))
                    {
                        deleteAhpv = false;
                    }
                    if (deleteAhpv)
                    {
                        articuloServicio.HistoricosOferta.Remove(aho);
                    }
                }
            }
            // Each nullable stock and purchase setting is copied when present and cleared to null
            // otherwise; the Int16 conversions below throw OverflowException outside the short
            // range.
            if (maximo != null)
            {
                articuloServicio.Maximo = Convert.ToInt32(maximo);
            }
            else
            {
                articuloServicio.Maximo = null;
            }

            if (minimo != null)
            {
                articuloServicio.Minimo = Convert.ToInt32(minimo);
            }
            else
            {
                articuloServicio.Minimo = null;
            }

            if (reOrden != null)
            {
                articuloServicio.Reorden = Convert.ToInt32(reOrden);
            }
            else
            {
                articuloServicio.Reorden = null;
            }

            if (cantidadComprar != null)
            {
                articuloServicio.CantidadComprar = Convert.ToInt32(cantidadComprar);
            }
            else
            {
                articuloServicio.CantidadComprar = null;
            }

            if (diasFrecuenciaCompra != null)
            {
                articuloServicio.DiasFrecuenciaCompra = Convert.ToInt16(diasFrecuenciaCompra);
            }
            else
            {
                articuloServicio.DiasFrecuenciaCompra = null;
            }

            if (diasSurtidoProveedor != null)
            {
                articuloServicio.DiasSurtidoProveedor = Convert.ToInt16(diasSurtidoProveedor);
            }
            else
            {
                articuloServicio.DiasSurtidoProveedor = null;
            }

            if (UnidadMedidaCompra != null)
            {
                articuloServicio.UnidadMedidaCompra = new UnidadMedida();
                articuloServicio.UnidadMedidaCompra.Id = Convert.ToInt16(UnidadMedidaCompra);
            }
            else
            {
                articuloServicio.UnidadMedidaCompra = null;
            }

            if (NumeroDecimalesCompra != null)
            {
                articuloServicio.NumeroDecimalesCompra = Convert.ToInt16(NumeroDecimalesCompra);
            }
            else
            {
                articuloServicio.NumeroDecimalesCompra = null;
            }

            if (UnidadVentaCompra != null)
            {
                articuloServicio.UnidadVentaCompra = Convert.ToDecimal(UnidadVentaCompra);
            }
            else
            {
                articuloServicio.UnidadVentaCompra = null;
            }

            articuloServicio.SaleCompraSugerida = SaleCompraSugerida;
            articuloServicio.Costo = costo;
            articuloServicio.Existencia = existencia;

            //Presupuestos
            IApplicationContext servicios = ContextRegistry.GetContext();
            // Budgets are handled by the ServiciosPresupuesto object, which receives both the
            // submitted array and the entity's list, created just below when missing.
            IServiciosPresupuesto _serviciosPresupuesto = (IServiciosPresupuesto)servicios.GetObject("ServiciosPresupuesto");

            if (articuloServicio.HistoricoPresupuestos == null)
            {
                articuloServicio.HistoricoPresupuestos = new List<Presupuesto>();
            }

            _serviciosPresupuesto.ObtenerPresupuestosPorArrary(presupuestos, articuloServicio.HistoricoPresupuestos);

            //Valores especiales
            for (unCodigo = 0; (unCodigo < valoresEspeciales.Length); unCodigo++)
            {
                // Entry i drives the property named Disponible{i+1} by reflection: a positive
                // number sets a new Disponible with that Id, zero or negative clears it. Example:
                // ["3", "0"] sets Disponible1.Id = 3 and Disponible2 = null. A non-numeric entry
                // throws FormatException, and an index with no matching property makes GetProperty
                // return null so the call throws.
                if (int.Parse(valoresEspeciales[unCodigo]) > 0)
                {
                    articuloServicio.GetType().GetProperty("Disponible" + (unCodigo + 1).ToString()).SetValue(articuloServicio, new Disponible(), null);
                    ((Disponible)(articuloServicio.GetType().GetProperty("Disponible" + (unCodigo + 1).ToString()).GetValue(articuloServicio, null))).Id = int.Parse(valoresEspeciales[unCodigo]);
                }
                else
                {
                    articuloServicio.GetType().GetProperty("Disponible" + (unCodigo + 1).ToString()).SetValue(articuloServicio, null, null);
                }
            }

            UsuarioDTO usuario = _USUDAO.ObtenerUsuarioById(idUsuario);

            // Adds get a new InformacionGenerica with Alta set to today; converting through the
            // short date string keeps only the date part.
            if (id == 0)
            {
                articuloServicio.InformacionGenerica = new InformacionGenerica();
                articuloServicio.InformacionGenerica.Alta = Convert.ToDateTime(DateTime.Today.ToShortDateString().ToString());
                articuloServicio.InformacionGenerica.Comentario = comentarios;
                articuloServicio.InformacionGenerica.CodigoPersona = usuario;
            }
            else
            {
                // Edits assume the loaded entity already has InformacionGenerica and stamp Cambio,
                // the comment and the user on it.
                articuloServicio.InformacionGenerica.Cambio = Convert.ToDateTime(DateTime.Today.ToShortDateString().ToString());
                articuloServicio.InformacionGenerica.Comentario = comentarios;
                articuloServicio.InformacionGenerica.CodigoPersona = usuario;
                // A non-empty fechaBaja is parsed, printed as dd/MM/yy and parsed again, which
                // drops the time of day and depends on the current culture reading that day-first,
                // two-digit-year text back; an empty string clears Baja.
                if (fechaBaja != "")
                {
                    articuloServicio.InformacionGenerica.Baja = Convert.ToDateTime(Convert.ToDateTime(fechaBaja).ToString("dd/MM/yy"));
                }
                else
                {
                    articuloServicio.InformacionGenerica.Baja = null;
                }
            }
            return articuloServicio;
        }
        public ArticuloServicio ObtenerArticuloMovil(int idArticulo, int idEmpresa, int idSucursal, string clave, string nombre,
                                                string nombreCorto, string codigosExtras, string codigoEspecialProveedor, string localizacion, int idUsuario)
        {

            // Mobile variant of ObtenerArticulo with far fewer fields. Defaults for a new article
            // come from the branch's predefined article settings, loaded only when the id is 0 and
            // both company and branch are non-zero; otherwise a blank PredefinidoArticulo supplies
            // whatever defaults its own properties have.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosPredefinidoArticulo servicioPredefinido = (IServiciosPredefinidoArticulo)ctx.GetObject("ServiciosPredefinidoArticulo");
            PredefinidoArticulo predefinido = new PredefinidoArticulo();
            if (idArticulo == 0 && idEmpresa != 0 && idSucursal != 0)
            {
                predefinido = servicioPredefinido.ObtenerPredefinidos(idEmpresa, idSucursal, 1);
            }

            ArticuloServicio articuloServicio = new ArticuloServicio();


            // Same add/edit split and duplicate-name rule as ObtenerArticulo.
            if (!idArticulo.Equals(0)) //Edicion
            {
                articuloServicio = FindById(idArticulo);
            }
            else //Alta
            {
                ArticuloServicio articuloRepetido;
                string[] columns = { "Nombre", "Empresa.Id", "Sucursal.Id" };
                articuloRepetido = _DAO.FindByProperties(columns, new object[] { nombre, idEmpresa, idSucursal });

                if (articuloRepetido != null)
                {
                    throw new VelleLioException("No se acepta nombre existente: " + articuloRepetido.Clave + " " + articuloRepetido.Nombre);
                }
            }

            // A new article takes class, type, category, line, inventory account, currency and
            // first unit from the predefined settings, two decimals for the first unit, every
            // handling flag false and every optional collection or limit null.
            if (idArticulo == 0)
            {
                articuloServicio.Empresa = new EmpresaDTO();
                articuloServicio.Empresa.Id = idEmpresa;
                articuloServicio.Sucursal = new SucursalDTO();
                articuloServicio.Sucursal.Id = idSucursal;
                articuloServicio.Clave = clave.ToUpper();
                articuloServicio.Nombre = nombre;
                articuloServicio.NombreCorto = nombreCorto;
                articuloServicio.ManejoOtrosCodigos = codigosExtras == "" ? false : true;
                articuloServicio.ManejoDescripcionAdicional = false;
                articuloServicio.ManejoSerie = false;
                articuloServicio.ManejoCostoIdentificado = false;
                articuloServicio.ManejoInfoAduanera = false;
                articuloServicio.ManejoCuentaPredial = false;
                articuloServicio.CuentaPredial = "";
                articuloServicio.ManejoColor = false;
                articuloServicio.ManejoTalla = false;
                articuloServicio.CodigosExtras = codigosExtras;

                articuloServicio.ClaseArticulo = new ClaseArticulo();
                articuloServicio.ClaseArticulo.Id = predefinido.IdClase;

                articuloServicio.TipoArticulo = new TipoArticulo();
                articuloServicio.TipoArticulo.Id = predefinido.IdTipo;

                articuloServicio.Categoria = new CategoriaArticulo();
                articuloServicio.Categoria.Id = predefinido.IdCategoria;


                articuloServicio.Linea = new Linea();
                articuloServicio.Linea.Id = predefinido.IdNivel;

                articuloServicio.CuentaSAInventario = new CuentaInventario();
                articuloServicio.CuentaSAInventario.Id = predefinido.IdCuentaInventario;

                articuloServicio.Localizacion = localizacion;

                articuloServicio.MonedaDelPrecio = new Moneda();
                articuloServicio.MonedaDelPrecio.Id = predefinido.IdMoneda;

                articuloServicio.UnidadMedidaUno = new UnidadMedida();
                articuloServicio.UnidadMedidaUno.Id = predefinido.IdUnidadMedidaUno;
                articuloServicio.NumeroDecimalesUno = 2;
                articuloServicio.NoImprimirEnFactura = false;
                articuloServicio.UnidadMedidaDos = null;
                articuloServicio.NumeroDecimalesDos = null;
                articuloServicio.HistoricosPrecioVenta = null;
                articuloServicio.HistoricosOferta = null;
                articuloServicio.Maximo = null;
                articuloServicio.Minimo = null;
                articuloServicio.Reorden = null;
                articuloServicio.CantidadComprar = null;
                articuloServicio.DiasFrecuenciaCompra = null;
                articuloServicio.DiasSurtidoProveedor = null;
                articuloServicio.UnidadMedidaCompra = null;
                articuloServicio.NumeroDecimalesCompra = null;
                articuloServicio.UnidadVentaCompra = null;
                articuloServicio.SaleCompraSugerida = false;
                articuloServicio.Costo = 0;
                articuloServicio.Existencia = 0;
                articuloServicio.HistoricoPresupuestos = null;
            }
            else
            {
                // Edits change only the name, short name, extra codes, supplier special code and
                // location; the clave and all other stored values stay as loaded.
                articuloServicio.Nombre = nombre;
                articuloServicio.NombreCorto = nombreCorto;
                articuloServicio.CodigosExtras = codigosExtras;
                articuloServicio.CodigoEspecialProveedor = codigoEspecialProveedor;
                articuloServicio.Localizacion = localizacion;

            }
            UsuarioDTO usuario = _USUDAO.ObtenerUsuarioById(idUsuario);

            // The audit block follows the same add/edit rule, with a fixed comment text instead of
            // a caller-supplied one.
            if (idArticulo == 0)
            {
                articuloServicio.InformacionGenerica = new InformacionGenerica();
                articuloServicio.InformacionGenerica.Alta = Convert.ToDateTime(DateTime.Today.ToShortDateString().ToString());
                articuloServicio.InformacionGenerica.Comentario = "Guardado desde SuperADMINISTRADOR Movil";
                articuloServicio.InformacionGenerica.CodigoPersona = usuario;
            }
            else
            {
                articuloServicio.InformacionGenerica.Cambio = Convert.ToDateTime(DateTime.Today.ToShortDateString().ToString());
                articuloServicio.InformacionGenerica.Comentario = " Modificado desde SuperADMINISTRADOR Movil";
                articuloServicio.InformacionGenerica.CodigoPersona = usuario;

            }
            return articuloServicio;
        }
        /// <summary>
        /// Metodo que retorna el Total de Articulos por sucursal
        /// </summary>
        public int TotalArticulosSucursal(int idEmpresa, int idSucursal)
        {
            // When the branch points to a catalogue branch (CodigoCatalogoSucursal), articles are
            // counted for that branch instead; the company id is passed unchanged.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal servicioSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            Sucursal miSucursal = servicioSucursal.ObtenerSucursalCatalogos(idSucursal);
            if (miSucursal.CodigoCatalogoSucursal != null)
            {
                idSucursal = miSucursal.CodigoCatalogoSucursal.Id;
            }

            int totalArticulos = _DAO.TotalArticulosSucursal(idEmpresa, idSucursal);

            return totalArticulos;
        }

        public string ObtenerUltimaClaveNumero(int empresa, int sucursal)
        {
            // Returns the next numeric article key for a company and branch, as the highest clave
            // that casts to bigint plus one, or "1" when none exists. The pair searched is
            // redirected first: columns 0 and 1 of the branch row (vehicle company and branch) win
            // when column 1 is set, otherwise columns 2 and 3 (relation pair) when column 3 is
            // set.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosLinea serviciosLinea = (IServiciosLinea)ctx.GetObject("ServiciosLinea");
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            DataTable dt = servicioBasesDatos.ObtenerDataTable(transaction, "select idEmpresaVehiculo, idSucursalVehiculo,idRelacionEmpresa,idRelacionSucursal from tblSucursales where id = " + sucursal.ToString());
            // dt.Rows[0] assumes the branch id exists; an unknown branch throws.
            if (!string.IsNullOrEmpty(dt.Rows[0][1].ToString()))
            {
                empresa = int.Parse(dt.Rows[0][0].ToString());
                sucursal = int.Parse(dt.Rows[0][1].ToString());
            }
            else
            {
                if (!string.IsNullOrEmpty(dt.Rows[0][3].ToString()))
                {
                    empresa = int.Parse(dt.Rows[0][2].ToString());
                    sucursal = int.Parse(dt.Rows[0][3].ToString());
                }
            }
            // isnumeric filters the candidates and the CASE casts them, so ordering is numeric
            // rather than text. Example: keys "9", "41" and "ABC" give "41" as the top row and a
            // result of "42".
            string script = string.Format(@"select TOP 1 clave from tblArticulos where idEmpresa = {0} and idSucursal = {1} and isnumeric(clave)>0 order by   (CASE isnumeric(clave) WHEN 1 THEN (CAST(clave as bigint)) END) Desc", empresa,sucursal);
            DataTable dt2 = servicioBasesDatos.ObtenerDataTable(transaction, script);
            if (dt2.Rows.Count > 0)
            {
                return (int.Parse(dt2.Rows[0][0].ToString()) + 1).ToString();
            }
            else
                return "1";
        }

        /// <summary>
        /// Metodo que retorna el siguiente codigo para el articulo
        /// </summary>
        public string ObtenerClaveSiguiente(string[] entidades)
        {
            // The next key is computed by the base class's BuscarClaveSiguiente from the given
            // array and the property name Clave.
            string resultado = "";
            resultado = BuscarClaveSiguiente(entidades, "Clave");
            return resultado;
        }

        public Linea ObtenerLineaArticulo(long idArticulo)
        {
            return _DAO.ObtenerLineaArticulo(idArticulo);
        }

        /// <summary>
        /// Same lookup as ObtenerLineaArticulo, sent through the second DAO instance.
        /// </summary>
        public Linea ObtenerLineaArticuloSQL(long idArticulo)
        {
            return _DAO_SQL.ObtenerLineaArticulo(idArticulo);
        }

        public ArticuloImpuestoAplicable ObtenerArticuloImpuestoAplicablePorIdArticulo(long idArticulo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // isnull turns both a missing article and a null idImpuestoLista into 0, so the result
            // is a stub carrying only the Id when the id is positive, and null otherwise.
            int idImpuesto = Convert.ToInt32(servicioBasesDatos.ExecuteScalar(transaction, "select isnull((select idImpuestoLista from tblArticulos where id = " + idArticulo + "),0);"));
            ArticuloImpuestoAplicable resultado = null;
            if (idImpuesto > 0)
            {
                resultado = new ArticuloImpuestoAplicable() { Id = idImpuesto };
            }
            return resultado;
        }

        public Array ObtenerInfoArticuloDocumentoRenglon(long id)
        {
            Array result;
            string[] parameters = { "Id" };
            object[] values = { id };
            // Callers read the returned array by position, so the projection order Clave,
            // ClaseIva, IvaIncluido, ClaseIeps, IepsIncluido, BaseCuatroPct is part of the
            // contract.
            string[] projections = { "Clave", "ClaseIva", "IvaIncluido", "ClaseIeps", "IepsIncluido", "BaseCuatroPct" };

            result = _DAO.FindByExpressionsProjections(parameters, values, projections);

            return result;
        }

        /// <summary>
        /// Metodo de ServiciosArticulo para Guardar
        /// </summary>
        /// <param name="entity">ArticuloServicio</param>
        /// <returns>Entidad ArticuloServicio recientemente guardada</returns>
        public ArticuloServicio Save(ArticuloServicio entity)
        {
            //Si el id del ArticuloServicio es 0 entonces envie un insert, caso contrario envie un update (ejm codigo abajo)
            if (!entity.Id.Equals(0))
            {
                // Non-zero ids are updated as they come; only inserts are checked for an existing
                // Clave in the same company and branch.
                _DAO.Update(entity);
            }
            else
            {
                string[] properties = { "Clave", "Empresa.Id", "Sucursal.Id" };
                // ExisteEntidadPorClave, from the base class, receives Clave, Empresa.Id and
                // Sucursal.Id and runs before the insert, so it sees the data before this entity
                // is written.
                ExisteEntidadPorClave(properties, new object[] { entity.Clave, entity.Empresa.Id, entity.Sucursal.Id });
                _DAO.Save(entity);
            }
            return entity;
        }

        public ArticuloServicio SaveSL(ArticuloServicio entity)
        {
            // Saves an article coming from the full form: it normalizes names and audit data,
            // inserts or updates through the DAO, rewrites locations, optionally copies a new
            // article to other branches, then reloads the line and recalculates key suffix
            // columns. The current transaction is taken from the session's currentDataBase.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosLinea serviciosLinea = (IServiciosLinea)ctx.GetObject("ServiciosLinea");
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());

            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            // Alta and the session user are stamped before the add/edit split, so they are
            // overwritten on updates as well as set on inserts; idUsuario must be present in the
            // session.
            entity.InformacionGenerica.Alta = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO(int.Parse(HttpContext.Current.Session["idUsuario"].ToString()));

            // The token ampersamm in Nombre and NombreCorto is turned back into &; a null Nombre
            // throws, while a null NombreCorto is first replaced by an empty string.
            entity.Nombre = entity.Nombre.Replace("ampersamm", "&");

            if (entity.NombreCorto == null)
            {
                entity.NombreCorto = "";
            }
            entity.NombreCorto = entity.NombreCorto.Replace("ampersamm", "&");

            ArticuloServicio nuevoArticulo;
            // Update path: the DAO update comes first, then children are pointed at the entity
            // (nuevoArticulo is the same reference, not a copy). HistoricosPrecioVenta must not be
            // null here, or the foreach throws.
            if (entity.Id != 0)
            {
                _DAO.Update(entity);
                nuevoArticulo = new ArticuloServicio();
                nuevoArticulo = entity;

                foreach (ArticuloHistoricoPrecioVenta ahpv in entity.HistoricosPrecioVenta)
                {
                    ahpv.Articulo = nuevoArticulo;
                }


                if (entity.ArticuloKit != null)
                {
                    foreach (ArticuloKIT ak in entity.ArticuloKit)
                    {
                        ak.ArticuloPertenece = nuevoArticulo;
                    }
                }


                // Locations are rewritten by SQL once the article row exists; the entity's
                // Ubicaciones is cleared after being written.
                InsertarUbicaciones(entity, servicioBasesDatos);

            }
            else
            {
                string scScriptValidarClaveArticulo;
                DataTable dtClaveArticulos;
                List<string> sucursalesMatriculadas;

                //verificar que la clave del articulo por sucursal no exista (Error unico)
                try
                {
                    scScriptValidarClaveArticulo = string.Format("select id from tblArticulos where idEmpresa = {0} and idSucursal = {1} and clave = '{2}'  ", entity.Empresa.Id,entity.Sucursal.Id, EscaparComillas(entity.Clave));
                    dtClaveArticulos = servicioBasesDatos.ObtenerDataTable(transaction, scScriptValidarClaveArticulo);
                    if (dtClaveArticulos.Rows.Count > 0)
                    {
                        throw new ClaveExistenteException("Ya existe un registro con esa clave en la base de datos", entity.Clave);
                    }
                }
                catch
                {
                    throw new ClaveExistenteException("Ocurrio un Error al Grabar el articulo con Calve", entity.Clave);
                }

                nuevoArticulo = new ArticuloServicio();
                nuevoArticulo = entity;

                foreach (ArticuloHistoricoPrecioVenta ahpv in entity.HistoricosPrecioVenta)
                {
                    ahpv.Articulo = nuevoArticulo;
                }

                if (entity.ArticuloKit != null)
                {
                    foreach (ArticuloKIT ak in entity.ArticuloKit)
                    {
                        ak.ArticuloPertenece = nuevoArticulo;
                    }
                }

                // References holding Id 0 are treated as empty and set to null before saving, so
                // no foreign key to id 0 is written; the two special lists below follow the same
                // rule.
                if (entity.TipoCargaCombustible != null)
                {
                    if (entity.TipoCargaCombustible.Id == 0)
                        entity.TipoCargaCombustible = null;
                }

                if (entity.ArticuloListaEspecialCS != null)
                {
                    if (entity.ArticuloListaEspecialCS.Id == 0)
                        entity.ArticuloListaEspecialCS = null;
                }


                if (entity.ArticuloListaEspecialPTP != null)
                {
                    if (entity.ArticuloListaEspecialPTP.Id == 0)
                        entity.ArticuloListaEspecialPTP = null;
                }



                // DateTime.MinValue in FechaCaducidad is likewise turned into null.
                if (entity.FechaCaducidad != null)
                    if (entity.FechaCaducidad == DateTime.MinValue)
                        entity.FechaCaducidad = null;



                // InsertarUbicaciones writes rows keyed by entity.Id, so it runs after the insert.
                _DAO.Save(entity);

                InsertarUbicaciones(entity, servicioBasesDatos);

                //verificar si el articulo se grava en todas las sucursales de la misma empresa
                sucursalesMatriculadas = new List<string>();

                // Copying to other branches: the query takes every branch that has no relation
                // company and no relation branch, other than the current one, with no company
                // filter in the SQL.
                if (entity.GrabarEnTodasLasSucursales == true)
                {
                    //guardar articulo en todas las sucursales de la misma empresa
                    string scScriptBuscarArticulosTodaslasSucursales = "select id from tblSucursales where idRelacionEmpresa is null and idRelacionSucursal is null " +
                        "and id  <>  " + entity.Sucursal.Id.ToString();
                    dtClaveArticulos = servicioBasesDatos.ObtenerDataTable(transaction, scScriptBuscarArticulosTodaslasSucursales);
                    int indice = 0;
                    string sucursalConsultada;
                    if (dtClaveArticulos.Rows.Count > 0)
                    {
                        foreach (DataRow Articulo in dtClaveArticulos.Rows)
                        {
                            sucursalConsultada = Articulo[0].ToString();
                            sucursalesMatriculadas.Add(sucursalConsultada);
                            indice++;
                        }
                    }
                    if (sucursalesMatriculadas.Count > 0)
                    {
                        long idMatz = entity.Id;
                        foreach (string sucursal in sucursalesMatriculadas)
                        {
                            if (sucursal != entity.Sucursal.Id.ToString())
                            {
                                if (sucursal != "0")
                                {
                                    // Each copy is made by a JSON round trip, giving new objects,
                                    // so changing its Sucursal.Id leaves the original untouched.
                                    // The copy and its price histories get Id 0 so they are
                                    // inserted, then it goes through Save, which checks the clave
                                    // in the target branch and inserts; copies get neither
                                    // locations nor further copies. Branch "0" is skipped.
                                    string articuloJSON = JsonManager.ConvertObjectToJSON(entity, "");
                                    ArticuloServicio escuela = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), articuloJSON);

                                    escuela.Id = 0;
                                    foreach (ArticuloHistoricoPrecioVenta ahpv in escuela.HistoricosPrecioVenta)
                                    {
                                        ahpv.Id = 0;
                                        ahpv.Articulo = escuela;
                                    }

                                    escuela.Sucursal.Id = int.Parse(sucursal);
                                    Save(escuela);
                                }
                            }
                        }
                    }
                }
            }

            // Linea is replaced by the fully loaded line so callers receive its data;
            // ColocarPrefijos then refreshes key suffix columns across the whole article table.
            Linea linea = serviciosLinea.FindById(entity.Linea.Id);
            entity.Linea = linea;
            ColocarPrefijos();
            return entity;
        }

        public ArticuloServicio FindById(long id)
        {
            // Loads the article, then reads the UtilizaListadePrecio setting for the session's
            // company and branch, even when no article is found. ManejaListaPrecio is only ever
            // set to true here, never reset to false, and a null article is returned as null.
            ArticuloServicio articulo = _DAO.FindById(id);
            //Verificar Manejo de Lista de Precios
            IApplicationContext ctx = ContextRegistry.GetContext();

            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            object bldp = servicioBasesDatos.ObtenerDiversos(int.Parse(sm.idEmpresa), int.Parse(sm.idSucursal), "UtilizaListadePrecio", transaction);
            if (articulo != null)
            {
                if (bldp != null)
                {
                    // Convert.ToBoolean accepts only true/false text, so any other stored value
                    // throws FormatException.
                    if (Convert.ToBoolean(bldp.ToString()))
                    {
                        articulo.ManejaListaPrecio = true;
                    }
                }
            }


            return articulo;
        }

        public IList<ArticuloServicio> FindAll()
        {
            // Reads through the second DAO, not the primary one.
            return _DAO_SQL.FindAll();
        }

        /// <summary>
        /// Metodo de ServiciosArticulo para Actualizar
        /// </summary>
        /// <param name="entity">ArticuloServicio</param>
        /// <returns>Entidad ArticuloServicio recientemente Actualizada</returns>
        public ArticuloServicio Update(ArticuloServicio entity)
        {
            // Plain DAO update, without the name normalizing, child handling and SQL side effects
            // of UpdateSL.
            return _DAO.Update(entity);
        }

        private void ColocarPrefijos()
        {
            // Recomputes two derived columns for every row of tblArticulos whose clave ends in an
            // integer after its last '-': UltimoDigitoClave gets that integer and
            // AntesultimoDigitoClave gets the clave with that suffix text removed by REPLACE,
            // which removes every occurrence of it. Example: "AB-12-7" reversed is "7-21-BA", the
            // first '-' is at position 2, the reversed suffix is "7", so UltimoDigitoClave = 7 and
            // AntesultimoDigitoClave = "AB-12-". Any error is swallowed so the calling save still
            // returns.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            try
            {
                servicioBasesDatos.ExecuteNonQuery(@"
                    update art
                    set UltimoDigitoClave = TRY_PARSE(REVERSE(SUBSTRING(REVERSE(clave),0, CHARINDEX('-',REVERSE(clave),0))) AS int),
                        AntesultimoDigitoClave = REPLACE(clave,REVERSE(SUBSTRING(REVERSE(clave),0, CHARINDEX('-',REVERSE(clave),0))),'')
                    from tblArticulos art 
                    where TRY_PARSE(REVERSE(SUBSTRING(REVERSE(art.clave),0, CHARINDEX('-',REVERSE(art.clave),0))) AS int) is not null
                    ", transaction);
            }
            catch { }
           
        }

        public ArticuloServicio UpdateSL(ArticuloServicio entity)
        {
            // Updates an existing article from the full form. Kit components and price histories
            // are deleted with HQL bulk deletes and re-inserted by resetting their Ids to 0 before
            // _DAO.Update; locations are rewritten by SQL, kit quantities are pushed to inheriting
            // kits, the e-commerce copy is refreshed and key suffix columns are recalculated.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosLinea serviciosLinea = (IServiciosLinea)ctx.GetObject("ServiciosLinea");
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionBaseDatosEcommerce serviciosConfiguracionBaseDatosEcommerce = (IServiciosConfiguracionBaseDatosEcommerce)ctx.GetObject("ServiciosConfiguracionBaseDatosEcommerce");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());


            // InformacionGenerica must already exist on the incoming entity; only Cambio and the
            // session user are stamped.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO(int.Parse(HttpContext.Current.Session["idUsuario"].ToString()));

            entity.Nombre = entity.Nombre.Replace("ampersamm", "&");

            if (entity.NombreCorto == null)
            {
                entity.NombreCorto = "";
            }
            entity.NombreCorto = entity.NombreCorto.Replace("ampersamm", "&");
            // Price histories are pointed at a stub carrying only the article Id;
            // HistoricosPrecioVenta must not be null.
            foreach (ArticuloHistoricoPrecioVenta ahpv in entity.HistoricosPrecioVenta)
            {
                ahpv.Articulo = new ArticuloServicio { Id = entity.Id };
            }

            if (entity.EsProductoKit)
            {
                if (entity.Id > 0)
                {
                    // For kits, every stored component row of this article is deleted first and
                    // each submitted component gets Id 0 and a stub owner, so the update below
                    // writes the submitted set as new rows; ArticuloKit must not be null when
                    // EsProductoKit is true.
                    ISession sesion = NHibernateHelper.Instance.GetSessionFrom(HttpContext.Current.Session["currentDataBase"].ToString());
                    sesion.CreateQuery("delete ArticuloKIT a where  a.ArticuloPertenece.Id = " + entity.Id).ExecuteUpdate();
                }
                foreach (ArticuloKIT ak in entity.ArticuloKit)
                {
                    ak.Id = 0;
                    ak.ArticuloPertenece = new ArticuloServicio() { Id = entity.Id };
                }
            }

            InsertarUbicaciones(entity, servicioBasesDatos);
            // Same delete-and-reinsert for price histories; no bulk delete runs when the submitted
            // list is empty.
            if (entity.HistoricosPrecioVenta.Count > 0)
            {
                if (entity.Id > 0)
                {
                    ISession sesion = NHibernateHelper.Instance.GetSessionFrom(HttpContext.Current.Session["currentDataBase"].ToString());
                    sesion.CreateQuery("delete ArticuloHistoricoPrecioVenta ahpv where  ahpv.Articulo.Id = " + entity.Id).ExecuteUpdate();
                }
                foreach (ArticuloHistoricoPrecioVenta ahpv in entity.HistoricosPrecioVenta)
                {
                    ahpv.Id = 0;
                    ahpv.Articulo = new ArticuloServicio() { Id = entity.Id };
                }
            }


            // The line is loaded before the update, so the saved entity refers to the full line
            // object.
            Linea linea = serviciosLinea.FindById(entity.Linea.Id);
            entity.Linea = linea;

            if (entity.ArticuloListaEspecialCS != null)
            {
                if (entity.ArticuloListaEspecialCS.Id == 0)
                    entity.ArticuloListaEspecialCS = null;
            }

            if (entity.TipoCargaCombustible != null)
            {
                if (entity.TipoCargaCombustible.Id == 0)
                    entity.TipoCargaCombustible = null;
            }

            if (entity.ArticuloListaEspecialPTP != null)
            {
                if (entity.ArticuloListaEspecialPTP.Id == 0)
                    entity.ArticuloListaEspecialPTP = null;
            }

            _DAO.Update(entity);

            //Es Necesario insertar manualmente por el problema con durty, eso provoca que no actualice


            if (entity.EsProductoKit)
            {
                // After the update, each component's quantity, inventory account and concept are
                // copied by SQL to the tblArticuloKIT rows of every article whose
                // articuloKitHereda equals this article's clave and that contain the same
                // component article. The clave is quote-escaped; the numbers are formatted by
                // string.Format in the current culture.
                foreach (ArticuloKIT item in entity.ArticuloKit)
                {
                    string clave = entity.Clave;
                    long idart = item.Articulo.Id;
                    int idcuenta = item.CuentaInventario.Id;
                    int idcon = item.ConceptoES.Id;
                    decimal cant = item.Cantidad;
                    int r = servicioBasesDatos.EjecutarAccionTablaPorQuery(transaction, string.Format(@" update aki set cantidad = {0}, idCuentaInventario = {1} , idConceptoES = {2} from tblArticuloKIT aki 
                                          inner join tblArticulos arp on arp.id = aki.idArticuloPertenece
                                          where arp.articuloKitHereda = '{3}' and aki.idArticulo = {4} ", cant, idcuenta , idcon, EscaparComillas(clave), idart));

                }
            }

            serviciosConfiguracionBaseDatosEcommerce.ActualizarProductoEcommerce(entity);

            ColocarPrefijos();
            return entity;
        }

        private void InsertarUbicaciones(ArticuloServicio entity, IServiciosBaseDatos sbd)
        {
            // Does nothing when Ubicaciones is null. Otherwise all location rows of the article
            // are deleted and one row is inserted per entry that has both Empresa and Sucursal;
            // entries missing either are skipped. Setting Ubicaciones to null afterwards makes a
            // repeated call on the same entity a no-op.
            if (entity.Ubicaciones != null)
            {
                sbd.ExecuteNonQuery("delete tblLocalizacionesArticulos where idArticulo = " + entity.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                foreach (LocalizacionArticulo la in entity.Ubicaciones)
                {
                    if ((la.Empresa != null) && (la.Sucursal != null))
                    {
                        // The location text is quote-escaped; company and branch are written by
                        // id.
                        sbd.ExecuteNonQuery(String.Format("insert into tblLocalizacionesArticulos(idArticulo, idEmpresa, idsucursal, localizacion) values({0},{1},{2},'{3}')", entity.Id, la.Empresa.Id, la.Sucursal.Id, EscaparComillas(la.Localizacion)), NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    }
                }
                entity.Ubicaciones = null;
            }
        }

        /// <summary>
        /// Duplica las comillas simples de un valor de texto que se inserta en una sentencia
        /// </summary>
        private static string EscaparComillas(string valor)
        {
            // Example: it's becomes it''s, which SQL Server reads back as one quote inside a
            // literal; null passes through as null.
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Recompone una lista separada por comas de numeros o textos entre comillas simples para usarla dentro de un in (...)
        /// </summary>
        private static string ListaValoresSQL(string lista)
        {
            // Null or empty input is returned unchanged, so callers test the result with
            // IsNullOrEmpty before adding an in (...) clause.
            if (string.IsNullOrEmpty(lista))
            {
                return lista;
            }
            List<string> valores = new List<string>();
            // Each comma-separated item is trimmed and must be a single-quoted text or a number
            // with optional sign and decimal point in invariant format; anything else, including
            // the empty item in "1,,2", throws. Example: "1, 'A''B', 2.5" gives "1,'A''B',2.5":
            // the inner text A''B is first collapsed to A'B and then doubled again, so
            // already-doubled quotes are not doubled twice.
            foreach (string elemento in lista.Split(','))
            {
                string valor = elemento.Trim();
                decimal numero;
                if (valor.Length >= 2 && valor.StartsWith("'") && valor.EndsWith("'"))
                {
                    valores.Add("'" + EscaparComillas(valor.Substring(1, valor.Length - 2).Replace("''", "'")) + "'");
                }
                else if (decimal.TryParse(valor, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out numero))
                {
                    valores.Add(valor);
                }
                else
                {
                    throw new VelleLioException("Valor no valido: " + valor);
                }
            }
            return string.Join(",", valores);
        }

        /// <summary>
        /// Duplica las comillas simples de cada clave de una lista separada por ','
        /// </summary>
        private static string ListaClavesSQL(string lista)
        {
            if (string.IsNullOrEmpty(lista))
            {
                return lista;
            }
            // Splits on the three-character separator ',' and escapes quotes inside each key,
            // leaving the outer quotes to the caller. Example: A','B'C becomes A','B''C, which the
            // caller wraps as ('A','B''C').
            return string.Join("','", lista.Split(new string[] { "','" }, StringSplitOptions.None).Select(c => EscaparComillas(c)));
        }

        /// <summary>
        /// Metodo de ServiciosArticulo para Eliminar
        /// </summary>
        /// <param name="entity">ArticuloServicio</param>
        public void Delete(ArticuloServicio entity)
        {
            _DAO.MakeTransient(entity);
        }

        public long ObtenerIdArticulo(int emp, int suc, string clave)
        {
            string scClave;
            // The query is HQL over entity properties (Empresa.Id, Sucursal.Id, Clave), not table
            // columns; no match gives a null result and the method returns 0.
            scClave = string.Format("select Id from ArticuloServicio where Empresa.Id = {0} and Sucursal.Id = {1} and Clave = '{2}'", emp, suc, EscaparComillas(clave));
            Nullable<long> temp = (Nullable<long>)_DAO.FindObjectByQuery(scClave, new string[0], new object[0]);
            return temp == null ? 0 : temp.Value;
        }

        public int ObtenerImpuestoLista(long idArticulo)
        {
            return _DAO.ObtenerImpuestoLista(idArticulo);
        }

        public ArticuloImpuestoAplicable ObtenerArticuloImpuestoAplicable(long idArticulo, DateTime fechaDocumento)
        {
            ArticuloImpuestoAplicable resultado = null;
            // Takes the tax of the price history in force at fechaDocumento; null when no history
            // applies or it has no tax.
            ArticuloHistoricoPrecioVenta hpv = ObtenerHistoricoPrecioVenta(idArticulo, fechaDocumento);
            if (hpv != null)
            {
                resultado = hpv.Impuesto;
            }
            return resultado;
        }

        public PorcentajeDescuento ObtenerDescuentoListaPrecio(long idArticulo, int idCliente, DateTime fechaDocumento)
        {
            PorcentajeDescuento resultado = null;
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente servicioCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

            ArticuloHistoricoPrecioVenta hpv = ObtenerHistoricoPrecioVenta(idArticulo, fechaDocumento);

            int idListaPrecio = servicioCliente.ObtenerIdListaPrecioCliente(idCliente);
            return resultado;
        }

        public IList<ArticuloHistoricoPrecioVenta> ObtenerHistoricoPrecioVenta(long idArticulo)
        {
            // Loads every price history of an article with its tax configuration in one query,
            // passing cadenaConexion instead of the current transaction. Each tax slot occupies
            // ten columns in a fixed order: id, clave, nombre, capturarImporte,
            // aplicaIvaAerolineas, nombreFactura, type id, type clave, type nombre, tasa. Tier
            // tables (TablaPrecio) are not read by this query.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<ArticuloHistoricoPrecioVenta> resultado = new List<ArticuloHistoricoPrecioVenta>();

            // Column positions: 0-3 history fields, 4-8 tax header, 9-18 IVA trasladado, 19-20 IVA
            // flags, 21-30 IEPS trasladado, 31-32 IEPS and local flags, 33-42 local trasladado,
            // 43-102 local retenidos 1 to 6, 103-112 IVA retenido, 113-122 ISR retenido, 123-162
            // local retenidos 7 to 10. The join order differs from the select order; only the
            // select order fixes positions. isnull gives every missing join 0 or '' so the parses
            // below never see DBNull.
            string script = String.Format(@"select 
                                            hist.id, 
                                                hist.idArticulo, 
                                                hist.desde, 
                                                isnull(hist.precioBase,0), --3
                                                isnull(imp.id,0),
                                                isnull(imp.clave,0), 
                                                isnull(imp.nombre,''),--6
                                                isnull(imp.ivaRetenidoIncluidoPrecio,0),
                                                isnull(imp.isrRetenidoIncluidoPrecio,0),--8
                                                isnull(impvencomp.id,0),
                                                isnull(impvencomp.clave,0),
                                                isnull(impvencomp.nombre,''),--11
                                                isnull(impvencomp.capturarImporte,0),
                                                isnull(impvencomp.aplicaIvaAerolineas,0),--13
                                                isnull(impvencomp.nombreFactura,''),
                                                isnull(impTipo.id,0),--15
                                                isnull(impTipo.clave,0),
                                                isnull(impTipo.nombre,''),

                                                isnull(impvencomp.tasa,0),--18

                                                isnull(imp.IVATrasladadoExcento,0),
                                                isnull(imp.IVATrasladadoIncluidoPrecio,0),--20

                                                isnull(impvencompIeps.id,0),
                                                isnull(impvencompIeps.clave,0),
                                                isnull(impvencompIeps.nombre,''),--23
                                                isnull(impvencompIeps.capturarImporte,0),
                                                isnull(impvencompIeps.aplicaIvaAerolineas,0),
                                                isnull(impvencompIeps.nombreFactura,''),--26
                                                isnull(impTipoIeps.id,0),
                                                isnull(impTipoIeps.clave,0),
                                                isnull(impTipoIeps.nombre,''),--29

                                                isnull(impvencompIeps.tasa,0),


                                                isnull(imp.IEPSTrasladadoIncluidoPrecio,0),
                                                isnull(imp.ImpLocalTrasladadoIncluidoPrecio,0),

                                                isnull(implocalTras.id,0),
                                                isnull(implocalTras.clave,0),
                                                isnull(implocalTras.nombre,''),
                                                isnull(implocalTras.capturarImporte,0),
                                                isnull(implocalTras.aplicaIvaAerolineas,0),
                                                isnull(implocalTras.nombreFactura,''),
                                                isnull(impTipolocalTras.id,0),
                                                isnull(impTipolocalTras.clave,0),
                                                isnull(impTipolocalTras.nombre,''),

                                                isnull(implocalTras.tasa,0),


                                                isnull(impRetenido1.id,0),
                                                isnull(impRetenido1.clave,0),
                                                isnull(impRetenido1.nombre,''),
                                                isnull(impRetenido1.capturarImporte,0),
                                                isnull(impRetenido1.aplicaIvaAerolineas,0),
                                                isnull(impRetenido1.nombreFactura,''),
                                                isnull(impTipoRetenido1.id,0),
                                                isnull(impTipoRetenido1.clave,0),
                                                isnull(impTipoRetenido1.nombre,''),

                                                isnull(impRetenido1.tasa,0),


                                                isnull(impRetenido2.id,0),
                                                isnull(impRetenido2.clave,0),
                                                isnull(impRetenido2.nombre,''),
                                                isnull(impRetenido2.capturarImporte,0),
                                                isnull(impRetenido2.aplicaIvaAerolineas,0),
                                                isnull(impRetenido2.nombreFactura,''),
                                                isnull(impTipoRetenido2.id,0),
                                                isnull(impTipoRetenido2.clave,0),
                                                isnull(impTipoRetenido2.nombre,''),
                                                isnull(impRetenido2.tasa,0),


                                                isnull(impRetenido3.id,0),
                                                isnull(impRetenido3.clave,0),
                                                isnull(impRetenido3.nombre,''),
                                                isnull(impRetenido3.capturarImporte,0),
                                                isnull(impRetenido3.aplicaIvaAerolineas,0),
                                                isnull(impRetenido3.nombreFactura,''),
                                                isnull(impTipoRetenido3.id,0),
                                                isnull(impTipoRetenido3.clave,0),
                                                isnull(impTipoRetenido3.nombre,''),
                                                isnull(impRetenido3.tasa,0),

                                                isnull(impRetenido4.id,0),
                                                isnull(impRetenido4.clave,0),
                                                isnull(impRetenido4.nombre,''),
                                                isnull(impRetenido4.capturarImporte,0),
                                                isnull(impRetenido4.aplicaIvaAerolineas,0),
                                                isnull(impRetenido4.nombreFactura,''),
                                                isnull(impTipoRetenido4.id,0),
                                                isnull(impTipoRetenido4.clave,0),
                                                isnull(impTipoRetenido4.nombre,''),
                                                isnull(impRetenido4.tasa,0),


                                                isnull(impRetenido5.id,0),
                                                isnull(impRetenido5.clave,0),
                                                isnull(impRetenido5.nombre,''),
                                                isnull(impRetenido5.capturarImporte,0),
                                                isnull(impRetenido5.aplicaIvaAerolineas,0),
                                                isnull(impRetenido5.nombreFactura,''),
                                                isnull(impTipoRetenido5.id,0),
                                                isnull(impTipoRetenido5.clave,0),
                                                isnull(impTipoRetenido5.nombre,''),
                                                isnull(impRetenido5.tasa,0),



                                                isnull(impRetenido6.id,0),
                                                isnull(impRetenido6.clave,0),
                                                isnull(impRetenido6.nombre,''),
                                                isnull(impRetenido6.capturarImporte,0),
                                                isnull(impRetenido6.aplicaIvaAerolineas,0),
                                                isnull(impRetenido6.nombreFactura,''),
                                                isnull(impTipoRetenido6.id,0),
                                                isnull(impTipoRetenido6.clave,0),
                                                isnull(impTipoRetenido6.nombre,''),
                                                isnull(impRetenido6.tasa,0),--102

                                                isnull(impIvaRet.id,0),--103
                                                isnull(impIvaRet.clave,0),
                                                isnull(impIvaRet.nombre,''),
                                                isnull(impIvaRet.capturarImporte,0),
                                                isnull(impIvaRet.aplicaIvaAerolineas,0),
                                                isnull(impIvaRet.nombreFactura,''),
                                                isnull(impTipoIvaRet.id,0),
                                                isnull(impTipoIvaRet.clave,0),
                                                isnull(impTipoIvaRet.nombre,''),
                                                isnull(impIvaRet.tasa,0),--112

                                                isnull(impIsrRet.id,0),
                                                isnull(impIsrRet.clave,0),
                                                isnull(impIsrRet.nombre,''),
                                                isnull(impIsrRet.capturarImporte,0),
                                                isnull(impIsrRet.aplicaIvaAerolineas,0),
                                                isnull(impIsrRet.nombreFactura,''),
                                                isnull(impTipoIsrRet.id,0),
                                                isnull(impTipoIsrRet.clave,0),
                                                isnull(impTipoIsrRet.nombre,''),
                                                isnull(impIsrRet.tasa,0),--122

                                                isnull(impRetenido7.id,0),--123
                                                isnull(impRetenido7.clave,0),
                                                isnull(impRetenido7.nombre,''),
                                                isnull(impRetenido7.capturarImporte,0),
                                                isnull(impRetenido7.aplicaIvaAerolineas,0),
                                                isnull(impRetenido7.nombreFactura,''),
                                                isnull(impTipoRetenido7.id,0),
                                                isnull(impTipoRetenido7.clave,0),
                                                isnull(impTipoRetenido7.nombre,''),
                                                isnull(impRetenido7.tasa,0),--132

                                                isnull(impRetenido8.id,0),--133
                                                isnull(impRetenido8.clave,0),
                                                isnull(impRetenido8.nombre,''),
                                                isnull(impRetenido8.capturarImporte,0),
                                                isnull(impRetenido8.aplicaIvaAerolineas,0),
                                                isnull(impRetenido8.nombreFactura,''),
                                                isnull(impTipoRetenido8.id,0),
                                                isnull(impTipoRetenido8.clave,0),
                                                isnull(impTipoRetenido8.nombre,''),
                                                isnull(impRetenido8.tasa,0),--142

                                                isnull(impRetenido9.id,0),--143
                                                isnull(impRetenido9.clave,0),
                                                isnull(impRetenido9.nombre,''),
                                                isnull(impRetenido9.capturarImporte,0),
                                                isnull(impRetenido9.aplicaIvaAerolineas,0),
                                                isnull(impRetenido9.nombreFactura,''),
                                                isnull(impTipoRetenido9.id,0),
                                                isnull(impTipoRetenido9.clave,0),
                                                isnull(impTipoRetenido9.nombre,''),
                                                isnull(impRetenido9.tasa,0),--152

                                                isnull(impRetenido10.id,0),--153
                                                isnull(impRetenido10.clave,0),
                                                isnull(impRetenido10.nombre,''),
                                                isnull(impRetenido10.capturarImporte,0),
                                                isnull(impRetenido10.aplicaIvaAerolineas,0),
                                                isnull(impRetenido10.nombreFactura,''),
                                                isnull(impTipoRetenido10.id,0),
                                                isnull(impTipoRetenido10.clave,0),
                                                isnull(impTipoRetenido10.nombre,''),
                                                isnull(impRetenido10.tasa,0)--162

                                            from tblArticulosHistoricosPreciosVentas hist with(nolock) 
                                            left join tblArticuloImpuestosAplicables imp with(nolock) on imp.id = hist.idImpuesto
                                            left join tblImpuestosVentasCompras impvencomp with(nolock) on impvencomp.id = imp.IdIVATrasladado
                                            left join tblImpuestosTipos impTipo with(nolock) on impTipo.id =  impvencomp.idImpuestoTipo
                                            left join tblImpuestosVentasCompras impvencompIeps with(nolock) on impvencompIeps.id = imp.IdIEPSTrasladado
                                            left join tblImpuestosTipos impTipoIeps with(nolock) on impTipoIeps.id =  impvencompIeps.idImpuestoTipo
                                            left join tblImpuestosVentasCompras implocalTras with(nolock) on implocalTras.id = imp.IdImpLocalTrasladado
                                            left join tblImpuestosTipos impTipolocalTras with(nolock) on impTipolocalTras.id =  implocalTras.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido1 with(nolock) on impRetenido1.id = imp.idImpLocalRetenido
                                            left join tblImpuestosTipos impTipoRetenido1 with(nolock) on impTipoRetenido1.id =  impRetenido1.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido2 with(nolock) on impRetenido2.id = imp.idImpLocalRetenido2
                                            left join tblImpuestosTipos impTipoRetenido2 with(nolock) on impTipoRetenido2.id =  impRetenido2.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido3 with(nolock) on impRetenido3.id = imp.idImpLocalRetenido3
                                            left join tblImpuestosTipos impTipoRetenido3 with(nolock) on impTipoRetenido3.id =  impRetenido3.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido4 with(nolock) on impRetenido4.id = imp.idImpLocalRetenido4
                                            left join tblImpuestosTipos impTipoRetenido4 with(nolock) on impTipoRetenido4.id =  impRetenido4.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido5 with(nolock) on impRetenido5.id = imp.idImpLocalRetenido5
                                            left join tblImpuestosTipos impTipoRetenido5 with(nolock) on impTipoRetenido5.id =  impRetenido5.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido6 with(nolock) on impRetenido6.id = imp.idImpLocalRetenido6
                                            left join tblImpuestosTipos impTipoRetenido6 with(nolock) on impTipoRetenido6.id =  impRetenido6.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido7 with(nolock) on impRetenido7.id = imp.idImpLocalRetenido7
                                            left join tblImpuestosTipos impTipoRetenido7 with(nolock) on impTipoRetenido7.id =  impRetenido7.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido8 with(nolock) on impRetenido8.id = imp.idImpLocalRetenido8
                                            left join tblImpuestosTipos impTipoRetenido8 with(nolock) on impTipoRetenido8.id =  impRetenido8.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido9 with(nolock) on impRetenido9.id = imp.idImpLocalRetenido9
                                            left join tblImpuestosTipos impTipoRetenido9 with(nolock) on impTipoRetenido9.id =  impRetenido9.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impRetenido10 with(nolock) on impRetenido10.id = imp.idImpLocalRetenido10
                                            left join tblImpuestosTipos impTipoRetenido10 with(nolock) on impTipoRetenido10.id =  impRetenido10.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impIsrRet with(nolock) on impIsrRet.id = imp.IdISRRetenido
                                            left join tblImpuestosTipos impTipoIsrRet with(nolock) on impTipoIsrRet.id =  impIsrRet.idImpuestoTipo

                                            left join tblImpuestosVentasCompras impIvaRet with(nolock) on impIvaRet.id = imp.IdIVARetenido
                                            left join tblImpuestosTipos impTipoIvaRet with(nolock) on impTipoIvaRet.id =  impIvaRet.idImpuestoTipo

                                            where hist.idArticulo = {0}", idArticulo);

            DataTable dtResultado = servicioBasesDatos.ObtenerDataTable(sm.cadenaConexion, script);
            if (dtResultado != null)
            {
                foreach (DataRow row in dtResultado.Rows)
                {
                    ArticuloHistoricoPrecioVenta hpv = new ArticuloHistoricoPrecioVenta();
                    hpv.Id = int.Parse(row[0].ToString());
                    hpv.Articulo = new ArticuloServicio() { Id = long.Parse(row[1].ToString()) };
                    hpv.Desde = DateTime.Parse(row[2].ToString());
                    hpv.PrecioBase = decimal.Parse(row[3].ToString());
                    // The tax object is built only when the history has a tax (column 4 > 0). The
                    // later slot blocks dereference hpv.Impuesto without a check; that holds
                    // because every slot id is joined through the tax row, so with no tax every
                    // slot id comes back 0.
                    if (int.Parse(row[4].ToString()) > 0)
                    {
                        hpv.Impuesto = new ArticuloImpuestoAplicable() { Id = int.Parse(row[4].ToString()), Clave = int.Parse(row[5].ToString()), Nombre = row[6].ToString(), IvaRetenidoIncluidoPrecio = bool.Parse(row[7].ToString()), IsrRetenidoIncluidoPrecio = bool.Parse(row[8].ToString()) };
                        //Impuesto Venta Compra
                        if (int.Parse(row[9].ToString()) > 0)
                        {
                            hpv.Impuesto.IVATrasladado = new ImpuestoVentaCompra()
                            {
                                Id = int.Parse(row[9].ToString()),
                                Clave = int.Parse(row[10].ToString()),
                                Nombre = row[11].ToString(),
                                CapturarImporte = bool.Parse(row[12].ToString()),
                                AplicaIvaAerolineas = bool.Parse(row[13].ToString()),
                                NombreFactura = row[14].ToString(),
                                ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[15].ToString()), Clave = int.Parse(row[16].ToString()), Nombre = row[17].ToString() },
                                Tasa = decimal.Parse(row[18].ToString())
                            };
                        }
                        // Bit columns print as True or False, which bool.Parse accepts;
                        // isnull(column, 0) on a bit column keeps the bit type.
                        hpv.Impuesto.IVATrasladadoExcento = bool.Parse(row[19].ToString());
                        hpv.Impuesto.IVATrasladadoIncluidoPrecio = bool.Parse(row[20].ToString());

                        //Impuesto Venta Compra Ieps
                        if (int.Parse(row[21].ToString()) > 0)
                        {
                            hpv.Impuesto.IEPSTrasladado = new ImpuestoVentaCompra()
                            {
                                Id = int.Parse(row[21].ToString()),
                                Clave = int.Parse(row[22].ToString()),
                                Nombre = row[23].ToString(),
                                CapturarImporte = bool.Parse(row[24].ToString()),
                                AplicaIvaAerolineas = bool.Parse(row[25].ToString()),
                                NombreFactura = row[26].ToString(),
                                ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[27].ToString()), Clave = int.Parse(row[28].ToString()), Nombre = row[29].ToString() },
                                Tasa = decimal.Parse(row[30].ToString())
                            };
                        }
                        hpv.Impuesto.IEPSTrasladadoIncluidoPrecio = bool.Parse(row[31].ToString());
                        hpv.Impuesto.ImpLocalTrasladadoIncluidoPrecio = bool.Parse(row[32].ToString());
                    }

                    // From here every slot follows one pattern: a positive id in the slot's first
                    // column builds an ImpuestoVentaCompra from that column and the next nine.
                    if (int.Parse(row[33].ToString()) > 0)
                    {

                        hpv.Impuesto.ImpLocalTrasladado = new ImpuestoVentaCompra()
                        {
                            Id = int.Parse(row[33].ToString()),
                            Clave = int.Parse(row[34].ToString()),
                            Nombre = row[35].ToString(),
                            CapturarImporte = bool.Parse(row[36].ToString()),
                            AplicaIvaAerolineas = bool.Parse(row[37].ToString()),
                            NombreFactura = row[38].ToString(),
                            ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[39].ToString()), Clave = int.Parse(row[40].ToString()), Nombre = row[41].ToString() },
                            Tasa = decimal.Parse(row[42].ToString())
                        };
                    }

                    if (int.Parse(row[43].ToString()) > 0)
                    {
                        hpv.Impuesto.ImpLocalRetenido = new ImpuestoVentaCompra()
                        {
                            Id = int.Parse(row[43].ToString()),
                            Clave = int.Parse(row[44].ToString()),
                            Nombre = row[45].ToString(),
                            CapturarImporte = bool.Parse(row[46].ToString()),
                            AplicaIvaAerolineas = bool.Parse(row[47].ToString()),
                            NombreFactura = row[48].ToString(),
                            ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[49].ToString()), Clave = int.Parse(row[50].ToString()), Nombre = row[51].ToString() },
                            Tasa = decimal.Parse(row[52].ToString())
                        };
                    }

                    if (int.Parse(row[53].ToString()) > 0)
                    {
                        hpv.Impuesto.ImpLocalRetenido2 = new ImpuestoVentaCompra()
                        {

                            Id = int.Parse(row[53].ToString()),
                            Clave = int.Parse(row[54].ToString()),
                            Nombre = row[55].ToString(),
                            CapturarImporte = bool.Parse(row[56].ToString()),
                            AplicaIvaAerolineas = bool.Parse(row[57].ToString()),
                            NombreFactura = row[58].ToString(),
                            ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[59].ToString()), Clave = int.Parse(row[60].ToString()), Nombre = row[61].ToString() },
                            Tasa = decimal.Parse(row[62].ToString())

                        };

                    }

                    if (int.Parse(row[63].ToString()) > 0)
                    {
                        hpv.Impuesto.ImpLocalRetenido3 = new ImpuestoVentaCompra()
                        {
                            Id = int.Parse(row[63].ToString()),
                            Clave = int.Parse(row[64].ToString()),
                            Nombre = row[65].ToString(),
                            CapturarImporte = bool.Parse(row[66].ToString()),
                            AplicaIvaAerolineas = bool.Parse(row[67].ToString()),
                            NombreFactura = row[68].ToString(),
                            ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[69].ToString()), Clave = int.Parse(row[70].ToString()), Nombre = row[71].ToString() },
                            Tasa = decimal.Parse(row[72].ToString())
                        };
                    }

                    if (int.Parse(row[73].ToString()) > 0)
                    {
                        hpv.Impuesto.ImpLocalRetenido4 = new ImpuestoVentaCompra()
                        {
                            Id = int.Parse(row[73].ToString()),
                            Clave = int.Parse(row[74].ToString()),
                            Nombre = row[75].ToString(),
                            CapturarImporte = bool.Parse(row[76].ToString()),
                            AplicaIvaAerolineas = bool.Parse(row[77].ToString()),
                            NombreFactura = row[78].ToString(),
                            ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[79].ToString()), Clave = int.Parse(row[80].ToString()), Nombre = row[81].ToString() },
                            Tasa = decimal.Parse(row[82].ToString())
                        };
                    }

                    if (int.Parse(row[83].ToString()) > 0)
                    {
                        hpv.Impuesto.ImpLocalRetenido5 = new ImpuestoVentaCompra()
                        {
                            Id = int.Parse(row[83].ToString()),
                            Clave = int.Parse(row[84].ToString()),
                            Nombre = row[85].ToString(),
                            CapturarImporte = bool.Parse(row[86].ToString()),
                            AplicaIvaAerolineas = bool.Parse(row[87].ToString()),
                            NombreFactura = row[88].ToString(),
                            ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[89].ToString()), Clave = int.Parse(row[90].ToString()), Nombre = row[91].ToString() },
                            Tasa = decimal.Parse(row[92].ToString())
                        };

                    }

                    if (int.Parse(row[93].ToString()) > 0)
                    {
                        hpv.Impuesto.ImpLocalRetenido6 = new ImpuestoVentaCompra()
                        {
                            Id = int.Parse(row[93].ToString()),
                            Clave = int.Parse(row[94].ToString()),
                            Nombre = row[95].ToString(),
                            CapturarImporte = bool.Parse(row[96].ToString()),
                            AplicaIvaAerolineas = bool.Parse(row[97].ToString()),
                            NombreFactura = row[98].ToString(),
                            ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[99].ToString()), Clave = int.Parse(row[100].ToString()), Nombre = row[101].ToString() },
                            Tasa = decimal.Parse(row[102].ToString())
                        };
                    }

                    if (int.Parse(row[103].ToString()) > 0)
                    {
                        hpv.Impuesto.IVARetenido = new ImpuestoVentaCompra()
                        {
                            Id = int.Parse(row[103].ToString()),
                            Clave = int.Parse(row[104].ToString()),
                            Nombre = row[105].ToString(),
                            CapturarImporte = bool.Parse(row[106].ToString()),
                            AplicaIvaAerolineas = bool.Parse(row[107].ToString()),
                            NombreFactura = row[108].ToString(),
                            ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[109].ToString()), Clave = int.Parse(row[110].ToString()), Nombre = row[111].ToString() },
                            Tasa = decimal.Parse(row[112].ToString())
                        };
                    }

                    if (int.Parse(row[113].ToString()) > 0)
                    {
                        hpv.Impuesto.ISRRetenido = new ImpuestoVentaCompra()
                        {
                            Id = int.Parse(row[113].ToString()),
                            Clave = int.Parse(row[114].ToString()),
                            Nombre = row[115].ToString(),
                            CapturarImporte = bool.Parse(row[116].ToString()),
                            AplicaIvaAerolineas = bool.Parse(row[117].ToString()),
                            NombreFactura = row[118].ToString(),
                            ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[119].ToString()), Clave = int.Parse(row[120].ToString()), Nombre = row[121].ToString() },
                            Tasa = decimal.Parse(row[122].ToString())
                        };
                    }

                    if (int.Parse(row[123].ToString()) > 0)
                    {
                        hpv.Impuesto.ImpLocalRetenido7 = new ImpuestoVentaCompra()
                        {
                            Id = int.Parse(row[123].ToString()),
                            Clave = int.Parse(row[124].ToString()),
                            Nombre = row[125].ToString(),
                            CapturarImporte = bool.Parse(row[126].ToString()),
                            AplicaIvaAerolineas = bool.Parse(row[127].ToString()),
                            NombreFactura = row[128].ToString(),
                            ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[129].ToString()), Clave = int.Parse(row[130].ToString()), Nombre = row[131].ToString() },
                            Tasa = decimal.Parse(row[132].ToString())
                        };
                    }

                    if (int.Parse(row[133].ToString()) > 0)
                    {
                        hpv.Impuesto.ImpLocalRetenido8 = new ImpuestoVentaCompra()
                        {
                            Id = int.Parse(row[133].ToString()),
                            Clave = int.Parse(row[134].ToString()),
                            Nombre = row[135].ToString(),
                            CapturarImporte = bool.Parse(row[136].ToString()),
                            AplicaIvaAerolineas = bool.Parse(row[137].ToString()),
                            NombreFactura = row[138].ToString(),
                            ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[139].ToString()), Clave = int.Parse(row[140].ToString()), Nombre = row[141].ToString() },
                            Tasa = decimal.Parse(row[142].ToString())
                        };
                    }

                    if (int.Parse(row[143].ToString()) > 0)
                    {
                        hpv.Impuesto.ImpLocalRetenido9 = new ImpuestoVentaCompra()
                        {
                            Id = int.Parse(row[143].ToString()),
                            Clave = int.Parse(row[144].ToString()),
                            Nombre = row[145].ToString(),
                            CapturarImporte = bool.Parse(row[146].ToString()),
                            AplicaIvaAerolineas = bool.Parse(row[147].ToString()),
                            NombreFactura = row[148].ToString(),
                            ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[149].ToString()), Clave = int.Parse(row[150].ToString()), Nombre = row[151].ToString() },
                            Tasa = decimal.Parse(row[152].ToString())
                        };
                    }

                    if (int.Parse(row[153].ToString()) > 0)
                    {
                        hpv.Impuesto.ImpLocalRetenido10 = new ImpuestoVentaCompra()
                        {
                            Id = int.Parse(row[153].ToString()),
                            Clave = int.Parse(row[154].ToString()),
                            Nombre = row[155].ToString(),
                            CapturarImporte = bool.Parse(row[156].ToString()),
                            AplicaIvaAerolineas = bool.Parse(row[157].ToString()),
                            NombreFactura = row[158].ToString(),
                            ImpuestoTipo = new ImpuestoTipo() { Id = int.Parse(row[159].ToString()), Clave = int.Parse(row[160].ToString()), Nombre = row[161].ToString() },
                            Tasa = decimal.Parse(row[162].ToString())
                        };
                    }

                    resultado.Add(hpv);
                }
            }
            return resultado;
        }

        public ArticuloInventarioCompra ObtenerArticuloInventarioCompra(long idArticulo)
        {
            // Reads purchase data for one article; columns are 0 unit clave, 1 unit name, 2
            // esProrrateable, 3 unidadVentaCompra, 4 idCuentaSAInventario, 5 class clave, 6 class
            // name, 7 manejoCostoIdentificado. UnidadMedidaCompra receives the unit's clave and
            // ClaseArticuloClave the class clave, not their ids. An unknown article returns the
            // object with its default values.
            ArticuloInventarioCompra resultado = new ArticuloInventarioCompra();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            DataTable dt;
            string sql = "select umc.clave,umc.nombre,a.esProrrateable,a.unidadVentaCompra, a.idCuentaSAInventario , ca.clave,ca.nombre, a.manejoCostoIdentificado from tblArticulos as a left join tblUnidadesMedida umc on umc.id = a.idUnidadMedidaCompra left join tblClasesArticulo ca on ca.id = a.idClase where a.id = " + idArticulo;
            dt = servicioBasesDatos.ObtenerDataTable(transaction, sql);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    resultado.UnidadMedidaCompra = int.Parse(row[0].ToString());
                    resultado.EsProrratiable = bool.Parse(row[2].ToString());
                    // A null unidadVentaCompra leaves the default value in place.
                    if (!string.IsNullOrEmpty(row[3].ToString()))
                    {
                        resultado.UnidadVentaCompra = decimal.Parse(row[3].ToString());
                    }

                    resultado.CuentaSaInventarioId = int.Parse(row[4].ToString());
                    resultado.ClaseArticuloClave = int.Parse(row[5].ToString());
                    resultado.ManejoCostoIdentificado = (bool)row[7];
                }
            }
            return resultado;
        }

        public ArticuloHistoricoPrecioVenta ObtenerHistoricoPrecioVenta(long idArticulo, DateTime fechaDocumento)
        {
            // Chooses the price history in force on a date: among histories whose Desde date is on
            // or before fechaDocumento's date, the one with the latest Desde. Both sides are
            // truncated to dates through short-date strings, so times are ignored. Example:
            // histories starting on days D1 < D2 < D3 and a document dated between D2 and D3 give
            // D2. No candidate gives null.
            ArticuloHistoricoPrecioVenta resultado = null;
            IList<ArticuloHistoricoPrecioVenta> hpvs = ObtenerHistoricoPrecioVenta(idArticulo);
            if (hpvs != null)
            {
                List<ArticuloHistoricoPrecioVenta> whpv = hpvs.Where(f => DateTime.Parse(f.Desde.ToShortDateString()) <= DateTime.Parse(fechaDocumento.ToShortDateString())).ToList();
                if (whpv.Count == 1) //Solo encontro un historico
                {
                    resultado = whpv[0];
                }
                if (whpv.Count > 1) //Encontro varios, consulte el mas actual
                {
                    resultado = whpv.OrderByDescending(f => f.Desde).ToList()[0];
                }
            }
            return resultado;
        }

        public decimal ObtenerPrecioBase(long idArticulo, DateTime fechaDocumento, decimal cantidad = 0)
        {
            // Returns the applicable history's PrecioBase unless it has a tier table, in which
            // case a tier price is chosen; 0 when no history applies. precioTablaAnterior starts
            // at -1 to mean no previous tier yet.
            decimal resultado = 0;
            decimal precioTablaAnterior = -1;
            bool entro = false;
            ArticuloHistoricoPrecioVenta hpv = ObtenerHistoricoPrecioVenta(idArticulo, fechaDocumento);
            if (hpv != null)
            {
                resultado = hpv.PrecioBase;
                if (hpv.TablaPrecio != null)
                {
                    if (hpv.TablaPrecio.Count > 0)
                    {
                        // Tiers are taken in stored order, with no sorting here. The first tier
                        // whose Hasta exceeds cantidad stops the walk; the result is the previous
                        // tier's price when there is one, else that tier's own. Example with tiers
                        // (10, 100), (50, 90), (100, 80): cantidad 5 gives 100; cantidad 20 gives
                        // 100, the price of the tier ending at 10; cantidad 60 gives 90; cantidad
                        // 150 passes every tier and gets the last price, 80.
                        foreach (ArticuloTablaPrecio atp in hpv.TablaPrecio)
                        {
                            if (atp.Hasta > cantidad)
                            {
                                if (precioTablaAnterior >= 0)
                                {
                                    entro = true;
                                    resultado = precioTablaAnterior;

                                }
                                else
                                {
                                    entro = true;
                                    resultado = atp.Precio;
                                }
                                break;
                            }
                            else
                            {
                                precioTablaAnterior = atp.Precio;
                            }
                        }

                        if (!entro)
                        {
                            resultado = precioTablaAnterior;
                        }
                    }
                }
            }
            return resultado;
        }

        public List<ArticuloServicioMovil> ObtenerListadeArticulosMovil(string buscar)
        {

            // Free-text search for mobile: the text is split on spaces and an article matches when
            // any one of clave, nombre, nombreCorto or codigosExtras contains every word. At most
            // 50 rows without baja are returned, from all companies and branches, in no specified
            // order.
            ArticuloServicioMovil art = new ArticuloServicioMovil();
            List<ArticuloServicioMovil> articulos = new List<ArticuloServicioMovil>();

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            DataTable dt;
            buscar = buscar.Replace("  ", " ").Replace("   ", " ");
            string[] buscarA = buscar.Split(' ');
            string buscarNom = "(";
            string buscarClave = "(";
            string buscarNomCorto = "(";
            string buscarCodigoExtra = "(";
            foreach (string bus in buscarA)
            {

                // Each word becomes a like '%word%' term joined with and; the Substring calls
                // below drop the last three characters, the trailing "and". Example: "tornillo 3"
                // gives ( nombre like '%tornillo%' and nombre like '%3%' ) for the name column.
                // Words are quote-escaped first.
                buscarNom = buscarNom + " nombre like " + "'%" + EscaparComillas(bus) + "%' and";
                buscarClave = buscarClave + " clave like " + "'%" + EscaparComillas(bus) + "%' and";
                buscarNomCorto = buscarNomCorto + " nombreCorto like " + "'%" + EscaparComillas(bus) + "%' and";
                buscarCodigoExtra = buscarCodigoExtra + " codigosExtras like " + "'%" + EscaparComillas(bus) + "%' and";
            }
            buscarNom = buscarNom.Substring(0, buscarNom.Length - 3) + ")";
            buscarClave = buscarClave.Substring(0, buscarClave.Length - 3) + ")";
            buscarNomCorto = buscarNomCorto.Substring(0, buscarNomCorto.Length - 3) + ")";
            buscarCodigoExtra = buscarCodigoExtra.Substring(0, buscarCodigoExtra.Length - 3) + ")";

            string sql = " select top 50 id,clave,nombre,nombreCorto,codigosExtras from tblArticulos WITH(NOLOCK) " +
                          "where baja is null and (" + buscarClave + " or " + buscarNom + " or " + buscarNomCorto + " or " + buscarCodigoExtra + ") ";
            dt = servicioBasesDatos.ObtenerDataTable(transaction, sql);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    art = new ArticuloServicioMovil();
                    art.Id = long.Parse(row[0].ToString());
                    art.Clave = row[1].ToString();
                    art.Nombre = row[2].ToString();
                    art.NombreCorto = row[3].ToString();
                    art.CodigosExtras = row[4].ToString();
                    articulos.Add(art);
                }

            }
            return articulos;
        }

        public ArticuloServicioMovil BuscarArticuloPorEmpresaSucursalMovil(string clave, int empresa, int sucursal, bool esCompleto = false, bool esUltimoRegistro = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal servicioSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // When the branch has both a catalogue company and a catalogue branch, the search runs
            // against that pair instead.
            Sucursal miSucursal = servicioSucursal.ObtenerSucursalCatalogos(sucursal);

            if (miSucursal.CodigoCatalogoEmpresa != null && miSucursal.CodigoCatalogoSucursal != null)
            {
                empresa = miSucursal.CodigoCatalogoEmpresa.Id;
                sucursal = miSucursal.CodigoCatalogoSucursal.Id;
            }
            ArticuloServicioMovil articuloCompleto = new ArticuloServicioMovil();
            string sciptPredefinido = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", "Inventarios", "BuscarArticuloPorEmpresaSucursalMovil.sql");
            string scriptGeneral = Tools.LeerArchivo(sciptPredefinido)
            .Replace("@@IdEmpresa", empresa.ToString())
            .Replace("@@IdSucursal", sucursal.ToString())
            .Replace("@@ClaveArticulo", EscaparComillas(clave));

            DataTable dt = servicioBasesDatos.ObtenerDataTable(transaction, scriptGeneral);
            // Only the first row is read, by fixed positions 0 to 18, so the script's select order
            // must match these assignments; with no row the method returns an empty
            // ArticuloServicioMovil whose Id keeps its default.
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];

                articuloCompleto.Id = long.Parse(row[0].ToString());
                articuloCompleto.Clave = row[1].ToString();
                articuloCompleto.IdEmpresa = int.Parse(row[2].ToString());
                articuloCompleto.IdSucursal = int.Parse(row[3].ToString());
                articuloCompleto.Nombre = row[4].ToString();
                articuloCompleto.NombreCorto = row[5].ToString();
                articuloCompleto.CodigosExtras = row[6].ToString();
                articuloCompleto.IdClaseArticulo = int.Parse(row[7].ToString());
                articuloCompleto.IdTipoArticulo = int.Parse(row[8].ToString());
                articuloCompleto.IdCategoria = int.Parse(row[9].ToString());
                articuloCompleto.IdLinea = int.Parse(row[10].ToString());
                articuloCompleto.IdCuentaSAInventario = int.Parse(row[11].ToString());
                articuloCompleto.Localizacion = row[12].ToString();
                articuloCompleto.IdMonedaDelPrecio = int.Parse(row[13].ToString());
                articuloCompleto.IdUnidadMedidaUno = int.Parse(row[14].ToString());
                articuloCompleto.Maximo = Decimal.Parse(row[15].ToString());
                articuloCompleto.Minimo = Decimal.Parse(row[16].ToString());
                articuloCompleto.Reorden = Decimal.Parse(row[17].ToString());
                articuloCompleto.CodigoEspecialProveedor = row[18].ToString();
            }

            return articuloCompleto;
        }

        public ArticuloServicio BuscarArticuloPorEmpresaSucursal(string clave, int empresa, int sucursal, bool esCompleto = false, bool esUltimoRegistro = false, string lineaMayorPermiso = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal servicioSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            Sucursal miSucursal = servicioSucursal.ObtenerSucursalCatalogos(sucursal);
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            // Same redirection to the catalogue company and branch as the mobile search.
            if (miSucursal.CodigoCatalogoEmpresa != null && miSucursal.CodigoCatalogoSucursal != null)
            {
                empresa = miSucursal.CodigoCatalogoEmpresa.Id;
                sucursal = miSucursal.CodigoCatalogoSucursal.Id;
            }
            bool usarClaveNumerica = false;
            try
            {
                // Reads the global setting DiversosInventariosUsarClaveNumerica; an empty value
                // keeps false, and a value Convert.ToBoolean rejects, or any query error, also
                // ends as false through the catch.
                object uCNumerica = servicioBasesDatos.ExecuteScalar(sm.cadenaConexion, @"select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal WITH(NOLOCK) where campo = 'DiversosInventariosUsarClaveNumerica'),'')");
                if (!string.IsNullOrEmpty(uCNumerica.ToString()))
                {
                    usarClaveNumerica = Convert.ToBoolean(uCNumerica.ToString().ToLower());
                }
            }
            catch { usarClaveNumerica = false; }

            // Only a complete search passes the last-record flag, the line permission and the
            // numeric-key setting on to the second DAO; otherwise all three are fixed to off.
            if (esCompleto)
            {
                return _DAO_SQL.BuscarArticuloPorClaves(empresa, sucursal, clave, true, esUltimoRegistro, lineaMayorPermiso, usarClaveNumerica);
            }
            else
            {
                return _DAO_SQL.BuscarArticuloPorClaves(empresa, sucursal, clave, false, false, "", false);
            }
        }

        public string CargarSiguenteClaveNumericadeArticulo(int empresa, int sucursal)
        {

            // Returns the next numeric key for the company and branch, redirected to the catalogue
            // pair when both are set, or "1" when the numeric-key setting is off or no numeric key
            // exists.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal servicioSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            Sucursal miSucursal = servicioSucursal.ObtenerSucursalCatalogos(sucursal);
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            string sigClave = "1";
            if (miSucursal.CodigoCatalogoEmpresa != null && miSucursal.CodigoCatalogoSucursal != null)
            {
                empresa = miSucursal.CodigoCatalogoEmpresa.Id;
                sucursal = miSucursal.CodigoCatalogoSucursal.Id;
            }
            bool usarClaveNumerica = false;
            try
            {
                object uCNumerica = servicioBasesDatos.ExecuteScalar(sm.cadenaConexion, @"select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal WITH(NOLOCK) where campo = 'DiversosInventariosUsarClaveNumerica'),'')");
                if (!string.IsNullOrEmpty(uCNumerica.ToString()))
                {
                    usarClaveNumerica = Convert.ToBoolean(uCNumerica.ToString().ToLower());
                }
            }
            catch { usarClaveNumerica = false; }

            if (usarClaveNumerica)
            {
                // Orders numeric keys by their bigint value, so "0099" ranks as 99; the result is
                // that value plus one, here "100", without leading zeros.
                object clave = servicioBasesDatos.ExecuteScalar(sm.cadenaConexion, @"select isnull((select top 1 isnull(clave,'1') from tblArticulos art WITH(NOLOCK) where art.idEmpresa = " + empresa + " and art.idsucursal = " + sucursal + " and ISNUMERIC(art.clave) = 1 order by CAST(art.clave as bigint) desc ),'')");

                if (!string.IsNullOrEmpty(clave.ToString()))
                {
                    sigClave = (long.Parse(clave.ToString()) + 1).ToString();
                }
            }

            return sigClave;
        }


        public ArticuloServicio BuscarArticuloPorEmpresaSucursal(long idArticulo, bool esCompleto = false, bool esUltimoRegistro = false)
        {

            // A complete search loads the full entity through the ORM by Id; otherwise the second
            // DAO's BuscarArticuloPorClaves overload for an id is used.
            if (esCompleto)
            {
                return _DAO.FindByProperties(new string[] { "Id" }, new object[] { idArticulo });
            }
            else
            {
                return _DAO_SQL.BuscarArticuloPorClaves(idArticulo);
            }
        }

        public ArticuloServicio BuscarArticuloRepetido(string nombre, int idEmpresa, int idSucursal)
        {
            // Returns the first article with that exact name in the company and branch, or null;
            // ObtenerArticulo applies the same rule through FindByProperties.
            return _DAO.FindAllByProperties(new string[] { "Nombre", "Empresa.Id", "Sucursal.Id" }, new object[] { nombre, idEmpresa, idSucursal }).FirstOrDefault();
        }

        /// <summary>
        /// Metodo que encuentra por propiedades
        /// </summary>
        /// <param name="parameters">Parametros del where</param>
        /// <param name="values">Valores de Parametros del where</param>
        /// <returns>Columnas proyectadas</returns>
        public ArticuloServicio FindByProperties(string[] parameters, object[] values)
        {
            return _DAO.FindByProperties(parameters, values);
        }

        /// <summary>
        /// Metodo que obtiene ArticuloServicio por clave
        /// </summary>
        public ArticuloServicio ObtenerArticuloServicioPorClave(string clave)
        {
            ArticuloServicio artResul = new ArticuloServicio();
            // Tries the code as Clave, then as CodigoEspecialProveedor, then as the whole
            // CodigosExtras value, each an exact match with no company or branch filter; the first
            // hit wins and null means none matched.
            artResul = _DAO.FindByProperties(new string[] { "Clave" }, new object[] { clave });

            if (artResul == null)
                artResul = _DAO.FindByProperties(new string[] { "CodigoEspecialProveedor" }, new object[] { clave });

            if (artResul == null)
                artResul = _DAO.FindByProperties(new string[] { "CodigosExtras" }, new object[] { clave });

            return artResul;
        }

        /// <summary>
        /// Metodo que obtiene articulo por especial or movil
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="clave"></param>
        /// <returns></returns>
        public ArticuloServicio ObtenerArticuloServicioPorClave(int idEmpresa, int idSucursal, string clave)
        {
            ArticuloServicio artResul = new ArticuloServicio();
            artResul = _DAO_SQL.BuscarArticuloPorClaves(idEmpresa, idSucursal, clave, false, false, "", false);
            return artResul;
        }

        /// <summary>
        /// Metodo que obtiene el costeo de un articulo indicado
        /// </summary>
        /// <param name="idArticulo">Id del articulo</param>
        /// <returns>Costeo del artículo</returns>
        public enumTipoCosteoArticulo ObtenerCosteoArticulo(long idArticulo)
        {
            return _DAO.ObtenerCosteoArticulo(idArticulo);
        }

        public decimal ObtenerExistenciaArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool consultarCantidadProceso = false, string fechaCaptura = "")
        {
            // Gets stock from the costing service for the company, branch, inventory account and
            // article. Only when that is exactly 0 does it check whether the article is a kit
            // (idClase 2 and esProductoKit 1) and, if so, replaces the result with how many kits
            // the components in stock can build.
            decimal resultado = 0;
            decimal cantidadProceso = 0;
            decimal kits = 0;

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo _servicioArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosCantidadArticuloServicioProceso _servicioCantidadProceso = (IServiciosCantidadArticuloServicioProceso)ctx.GetObject("ServiciosCantidadArticuloServicioProceso");

            //Consultar existencia
            resultado = _servicioArticuloCosteo.ObtenerExistenciaArticulo(idEmpresa, idSucursal, idCuentaInventario, idArticulo, null, false, "", fechaCaptura);
            if (resultado == 0)
            {
                try
                {
                    string Result = servicioBasesDatos.ExecuteScalar(sm.cadenaConexion, @"select isnull((select cast(idClase as varchar) +','+cast(esProductoKit as varchar) from tblArticulos with(nolock) where id = " + idArticulo + "),'')").ToString();
                    if (!string.IsNullOrEmpty(Result))
                    {
                        // The scalar is "idClase,esProductoKit" split on the comma; isnull returns
                        // '' for an unknown article, which skips the kit check.
                        int claseArticulo = int.Parse(Result.Split(new char[] { ',' })[0]);
                        int productoKit = int.Parse(Result.Split(new char[] { ',' })[1]);
                        if (claseArticulo == 2 && productoKit == 1)
                        {
                            // Per component, stock is cargo minus abono in tblArticuloCosteo for
                            // the branch and inventory account, divided by the component's kit
                            // quantity and rounded with ROUND to whole kits; the answer is the
                            // minimum over components. Example: component A needs 2 with stock 9
                            // (4.5 rounds to 5), component B needs 1 with stock 3, so the result
                            // is 3. A component with no costing rows yields 0 through isnull. The
                            // batch creates and drops the global temp table ##acomodar.
                            string consulta = string.Format(@"
                              select 
                              artkit.id artkitid , 
                              artkit.clave artkitclave,
                               artkit.nombre artkitnombre,
                               artcom.id artcomid, 
                               artcom.clave artcomclave, 
                               artcom.nombre artcomnombre, 
                               kit.cantidad, 
                               cui.clave cuiclave, 
                               cui.nombre cuinombre,
                              (select isnull(SUM(isnull(aco.cantidadCargo,0)) - SUM(isnull(aco.cantidadAbono,0)),0) from tblArticuloCosteo aco with(nolock) where aco.idArticuloServicio = kit.idArticulo and aco.idSucursal = {1} and aco.idCuentaInventario = {2} group by aco.idEmpresa, aco.idSucursal,aco.idCuentaInventario) existencia,
                              isnull(ROUND(((select isnull(SUM(isnull(aco.cantidadCargo,0)) - SUM(isnull(aco.cantidadAbono,0)),0) from tblArticuloCosteo aco with(nolock) where aco.idArticuloServicio = kit.idArticulo and aco.idSucursal = {1} and aco.idCuentaInventario = {2} group by aco.idEmpresa, aco.idSucursal,aco.idCuentaInventario) /kit.cantidad),0),0) as kits
                              into ##acomodar from tblArticuloKIT kit with(nolock)
                              inner join tblArticulos artkit with(nolock) on artkit.id = kit.idArticuloPertenece
                              inner join tblArticulos artcom  with(nolock) on artcom.id = kit.idArticulo
                              inner join tblCuentasInventario cui with(nolock) on cui.id = kit.idCuentaInventario
                              where artkit.id = {0}
                              
                                              select MIN(kits)  from ##acomodar kits
                                              group by  artkitclave, artkitnombre
                                              order by artkitclave, artkitnombre

                              drop table  ##acomodar", idArticulo, idSucursal, idCuentaInventario);

                            object oKits = servicioBasesDatos.ExecuteScalar(sm.cadenaConexion, consulta);
                            // Null or DBNull, as for a kit without components, keeps 0; any
                            // exception in this block is swallowed and also leaves 0.
                            if (oKits != null && oKits != DBNull.Value)
                            {
                                resultado = (decimal)oKits;
                            }
                        }
                    }
                }
                catch { }

            }

            return resultado - cantidadProceso;
        }

        public ClaseArticulo ObtenerClaseArticulo(int empresa, int sucursal, string claveArticulo)
        {
            return _DAO.ObtenerClaseArticulo(empresa, sucursal, claveArticulo);
        }

        public List<AlmacenExistencia> ObtenerExistenciaAlmacen(int idEmpresa, int idSucursal, long idArticulo, bool consultarCantidadProceso, bool salirSinExistencia = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo _servicioArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            IServiciosCantidadArticuloServicioProceso _servicioCantidadProceso = (IServiciosCantidadArticuloServicioProceso)ctx.GetObject("ServiciosCantidadArticuloServicioProceso");
            IServiciosCuentaInventario _servicioCuentaInventario = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");

            // Builds one row per inventory account returned by
            // ObtenerTipoComprobanteParaMovimientoInventario, each with the final cost from the
            // costing service and the stock from ObtenerExistenciaArticulo, which counts buildable
            // kits when direct stock is zero. Unless salirSinExistencia is true, rows with stock
            // of 0 or less are dropped.
            List<AlmacenExistencia> resultado = new List<AlmacenExistencia>();
            enumTipoCosteoArticulo costeo = ObtenerCosteoArticulo(idArticulo);
            int idUsuario = int.Parse(HttpContext.Current.Session["idUsuario"].ToString());

            IList<CuentaInventario> listaCuentasInventarios = _servicioCuentaInventario.ObtenerTipoComprobanteParaMovimientoInventario();

            foreach (CuentaInventario ci in listaCuentasInventarios)
            {
                resultado.Add(new AlmacenExistencia()
                {
                    Almacen = new CuentaInventarioDTO() { Id = ci.Id, Clave = ci.Clave, Nombre = ci.Nombre },
                    CostoFinal = _servicioArticuloCosteo.ObtenerCostoFinalNuevo(idEmpresa, idSucursal, ci.Id, idArticulo, null, true),
                    Existencia = ObtenerExistenciaArticulo(idEmpresa, idSucursal, ci.Id, idArticulo, true, "")
                });

            }
            if (!salirSinExistencia)
            {
                resultado = resultado.Where(ae => ae.Existencia > 0).ToList();
            }
            return resultado;
        }

        public IList<ArticuloServicio> ObtenerArticulosParaMovimientoInventario(string ids)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IList<ArticuloServicio> resultado = new List<ArticuloServicio>();
            // ids is a comma-separated list passed through ListaValoresSQL, so each item must be a
            // number or a quoted text. The inner joins to tblniveles and tblLineas leave out
            // articles without a line. Columns come back as purchase unit id, unidadVentaCompra,
            // class clave, inventory account id, EsProductoKit, ManejoCostoIdentificado,
            // EsProrrateable, id, line noGeneraCosto; isnull keeps each non-null so the direct
            // casts hold for int, decimal, bit and bigint columns.
            DataTable dt = servicioBasesDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(art.idUnidadMedidaCompra,0), isnull(art.UnidadVentaCompra,0), isnull(clase.Clave,0), isnull(art.idCuentaSAInventario,0), isnull(art.EsProductoKit,0), isnull(art.ManejoCostoIdentificado,0), isnull(art.EsProrrateable,0), art.id, isnull(linea.noGeneraCosto,0) from  tblArticulos art with(nolock) left join tblClasesArticulo clase with(nolock) on clase.id = art.idClase inner join tblniveles niv with(nolock) on niv.id = art.idLinea inner join tblLineas linea with(nolock) on linea.idNivel = niv.id where art.Id in(" + ListaValoresSQL(ids) + ")");
            foreach (DataRow row in dt.Rows)
            {
                resultado.Add(new ArticuloServicio()
                {
                    UnidadMedidaCompra = (int)row[0] != 0 ? new UnidadMedida() { Id = (int)row[0] } : null,
                    UnidadVentaCompra = (decimal)row[1],
                    ClaseArticulo = (int)row[2] > 0 ? new ClaseArticulo() { Clave = (int)row[2] } : null,
                    CuentaSAInventario = (int)row[3] > 0 ? new CuentaInventario() { Id = (int)row[3] } : null,
                    EsProductoKit = (bool)row[4],
                    ManejoCostoIdentificado = (bool)row[5],
                    EsProrrateable = (bool)row[6],
                    Id = (long)row[7],
                    NoGeneraCosto = (bool)row[8]
                });
            }
            return resultado;
        }

        public ArticuloServicio ObtenerArticuloParaMovimientoInventario(long id)
        {
            ArticuloServicio resultado = new ArticuloServicio();
            // HQL projection for one article; nullif maps id 0 to null, and each array slot is
            // copied only when non-null, so missing values keep the defaults of a new
            // ArticuloServicio. Unlike the list version, NoGeneraCosto is not filled.
            Array array = (Array)_DAO.FindObjectByQuery("select nullif(umc.Id,0), art.UnidadVentaCompra, art.ClaseArticulo.Clave, nullif(ci.Id,0),art.EsProductoKit, art.ManejoCostoIdentificado, art.EsProrrateable from  ArticuloServicio art left join art.UnidadMedidaCompra umc left join art.CuentaSAInventario ci where art.Id= " + id, new string[0], new object[0]);
            if (array.GetValue(0) != null)
                resultado.UnidadMedidaCompra = new UnidadMedida() { Id = (int)array.GetValue(0) };
            if (array.GetValue(1) != null)
                resultado.UnidadVentaCompra = (decimal)array.GetValue(1);
            if (array.GetValue(2) != null)
                resultado.ClaseArticulo = new ClaseArticulo() { Clave = (int)array.GetValue(2) };
            if (array.GetValue(3) != null)
            {
                if ((int)array.GetValue(3) > 0)
                {
                    resultado.CuentaSAInventario = new CuentaInventario() { Id = (int)array.GetValue(3) };
                }
            }
            if (array.GetValue(4) != null)
                resultado.EsProductoKit = Convert.ToBoolean(array.GetValue(4).ToString());
            if (array.GetValue(5) != null)
                resultado.ManejoCostoIdentificado = Convert.ToBoolean(array.GetValue(5).ToString());
            if (array.GetValue(6) != null)
                resultado.EsProrrateable = Convert.ToBoolean(array.GetValue(6).ToString());

            return resultado;
        }

        public List<ArticuloKIT> ObtenerComponentesKIT(long idArticulo)
        {
            return _DAO.ObtenerComponentesKIT(idArticulo);
        }

        public string CadenaDeCeros(int numCeros)
        {
            // Builds a run of zeros by repeated concatenation; 3 gives "000", and zero or a
            // negative count gives an empty string.
            string cadena = "";
            for (int i = 0; i < numCeros; i++)
            {
                cadena = cadena + "0";
            }
            return cadena;
        }

        public List<CambioDePrecio> ObtenerListaArticulosPrecios(string where, ListaDeListaDePrecio Lp, string listasSeleccionadas)
        {

            // Builds one CambioDePrecio per article from its price-list maintenance rows, placing
            // each selected list's costo, divisor and candado into the numbered slot 1 to 10 given
            // by that list's position in Lp.
            List<CambioDePrecio> listaArticulosPrecios = new List<CambioDePrecio>();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            DataTable dt = servicioBasesDatos.ObtenerDataTable(transaction, "select estructura from tblEstructurasNivel where tipo = 1 ");
            string mask = "";
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    mask = row[0].ToString();
                }
            }

            where += " and a.baja is null ";

            // The caller's where must already open a where clause, since ' and a.baja is null' is
            // appended to it and it follows the last join. Rows are ordered by article id, then
            // list id, which the grouping below relies on. Columns used: 0-2 company, 3-5 branch,
            // 6-8 article, 9 list id, 12 pesoEnKilos, 13 unit abbreviation, 14 costo, 16 divisor,
            // 17 candadoPorcentaje, 18 oferta.
            string sql = string.Format(@"select e.id, e.clave, e.nombre, 
                                               s.id, s.clave, s.nombre,
                                               a.id, a.clave, a.nombre, 
                                               lp.id,lp.clave,lp.nombre,
                                               a.pesoEnKilos,um.abreviacion,
                                               mlp.costo,mlp.precio,mlp.divisor,mlp.candadoPorcentaje,mlp.oferta
                                         from tblarticulos as a 
                                         inner join tblEmpresas as e on e.id = a.idEmpresa
                                         inner join tblSucursales as s on s.id = a.idSucursal
                                         inner join tblNiveles as n WITH (NOLOCK) on a.idLinea = n.id 
                                         inner join tblLineas linea WITH (NOLOCK) on linea.idNivel = a.idLinea 
                                         inner join tblUnidadesMedida as um on um.id = a.idUnidadMedidaUno
                                         inner join tblMantenimientoDetalleDeListaDePrecio as mlp on mlp.idArticulo = a.id
                                         inner join tblListaDePrecios lp on lp.id = mlp.idListaDePrecio
                                         left join tblCategoriasArticulos as ca on ca.id = a.idCategoria
                                         {0}                                       
                                         order by a.id,lp.id ", where);

            DataTable dtValidaProducto = servicioBasesDatos.ObtenerDataTable(transaction, sql);


            if (dtValidaProducto.Rows.Count > 0)
            {
                CambioDePrecio cambioDePrecio = new CambioDePrecio();
                for (int x = 0; x < dtValidaProducto.Rows.Count; x++)
                {

                    ArticuloDTO articulo = new ArticuloDTO();
                    articulo.Empresa = new EmpresaDTO()
                    {
                        Id = int.Parse(dtValidaProducto.Rows[x][0].ToString()),
                        Clave = int.Parse(dtValidaProducto.Rows[x][1].ToString()),
                        Nombre = dtValidaProducto.Rows[x][2].ToString()
                    };

                    articulo.Sucursal = new SucursalDTO()
                    {
                        Id = int.Parse(dtValidaProducto.Rows[x][3].ToString()),
                        Clave = int.Parse(dtValidaProducto.Rows[x][4].ToString()),
                        Nombre = dtValidaProducto.Rows[x][5].ToString()
                    };

                    articulo.Id = long.Parse(dtValidaProducto.Rows[x][6].ToString());
                    articulo.Clave = dtValidaProducto.Rows[x][7].ToString();
                    articulo.Nombre = dtValidaProducto.Rows[x][8].ToString();

                    cambioDePrecio.Empresa = articulo.Empresa;
                    cambioDePrecio.Sucursal = articulo.Sucursal;
                    cambioDePrecio.Articulo = articulo;
                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][12].ToString()))
                        cambioDePrecio.PesoEnKilos = decimal.Parse(dtValidaProducto.Rows[x][12].ToString());
                    cambioDePrecio.UnidadMedida = dtValidaProducto.Rows[x][13].ToString();
                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][18].ToString()))
                    {
                        cambioDePrecio.Oferta = bool.Parse(dtValidaProducto.Rows[x][18].ToString());
                    }

                    // A row fills a slot only when its list id (column 9) equals Lp[z].Id and that
                    // id appears in the comma-separated listasSeleccionadas; z is the list's
                    // position in Lp, so z 0 fills Costo1, Divisor1 and Candado1 and z 9 fills the
                    // tenth set. Lists at positions beyond 9 match but fill nothing, and empty
                    // cells leave a slot untouched.
                    for (int y = 0; y < listasSeleccionadas.Split(',').Count(); y++)
                    {

                        for (int z = 0; z < Lp.Count; z++)
                        {

                            if (Lp[z].Id.ToString() == listasSeleccionadas.Split(',')[y].ToString()
                                && int.Parse(dtValidaProducto.Rows[x][9].ToString()) == Lp[z].Id)
                            {

                                if (z == 0)
                                {

                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][14].ToString()))
                                    {
                                        cambioDePrecio.Costo1 = decimal.Parse(dtValidaProducto.Rows[x][14].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][16].ToString()))
                                    {
                                        cambioDePrecio.Divisor1 = decimal.Parse(dtValidaProducto.Rows[x][16].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][17].ToString()))
                                    {
                                        cambioDePrecio.Candado1 = decimal.Parse(dtValidaProducto.Rows[x][17].ToString());
                                    }

                                    break;

                                }
                                else if (z == 1)
                                {
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][14].ToString()))
                                    {
                                        cambioDePrecio.Costo2 = decimal.Parse(dtValidaProducto.Rows[x][14].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][16].ToString()))
                                    {
                                        cambioDePrecio.Divisor2 = decimal.Parse(dtValidaProducto.Rows[x][16].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][17].ToString()))
                                    {
                                        cambioDePrecio.Candado2 = decimal.Parse(dtValidaProducto.Rows[x][17].ToString());
                                    }
                                    break;

                                }
                                else if (z == 2)
                                {
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][14].ToString()))
                                    {
                                        cambioDePrecio.Costo3 = decimal.Parse(dtValidaProducto.Rows[x][14].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][16].ToString()))
                                    {
                                        cambioDePrecio.Divisor3 = decimal.Parse(dtValidaProducto.Rows[x][16].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][17].ToString()))
                                    {
                                        cambioDePrecio.Candado3 = decimal.Parse(dtValidaProducto.Rows[x][17].ToString());
                                    }
                                    break;
                                }
                                else if (z == 3)
                                {
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][14].ToString()))
                                    {
                                        cambioDePrecio.Costo4 = decimal.Parse(dtValidaProducto.Rows[x][14].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][16].ToString()))
                                    {
                                        cambioDePrecio.Divisor4 = decimal.Parse(dtValidaProducto.Rows[x][16].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][17].ToString()))
                                    {
                                        cambioDePrecio.Candado4 = decimal.Parse(dtValidaProducto.Rows[x][17].ToString());
                                    }
                                    break;
                                }
                                else if (z == 4)
                                {
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][14].ToString()))
                                    {
                                        cambioDePrecio.Costo5 = decimal.Parse(dtValidaProducto.Rows[x][14].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][16].ToString()))
                                    {
                                        cambioDePrecio.Divisor5 = decimal.Parse(dtValidaProducto.Rows[x][16].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][17].ToString()))
                                    {
                                        cambioDePrecio.Candado5 = decimal.Parse(dtValidaProducto.Rows[x][17].ToString());
                                    }
                                    break;
                                }
                                else if (z == 5)
                                {
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][14].ToString()))
                                    {
                                        cambioDePrecio.Costo6 = decimal.Parse(dtValidaProducto.Rows[x][14].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][16].ToString()))
                                    {
                                        cambioDePrecio.Divisor6 = decimal.Parse(dtValidaProducto.Rows[x][16].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][17].ToString()))
                                    {
                                        cambioDePrecio.Candado6 = decimal.Parse(dtValidaProducto.Rows[x][17].ToString());
                                    }
                                    break;
                                }
                                else if (z == 6)
                                {
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][14].ToString()))
                                    {
                                        cambioDePrecio.Costo7 = decimal.Parse(dtValidaProducto.Rows[x][14].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][16].ToString()))
                                    {
                                        cambioDePrecio.Divisor7 = decimal.Parse(dtValidaProducto.Rows[x][16].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][17].ToString()))
                                    {
                                        cambioDePrecio.Candado7 = decimal.Parse(dtValidaProducto.Rows[x][17].ToString());
                                    }
                                    break;
                                }
                                else if (z == 7)
                                {
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][14].ToString()))
                                    {
                                        cambioDePrecio.Costo8 = decimal.Parse(dtValidaProducto.Rows[x][14].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][16].ToString()))
                                    {
                                        cambioDePrecio.Divisor8 = decimal.Parse(dtValidaProducto.Rows[x][16].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][17].ToString()))
                                    {
                                        cambioDePrecio.Candado8 = decimal.Parse(dtValidaProducto.Rows[x][17].ToString());
                                    }
                                    break;
                                }
                                else if (z == 8)
                                {
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][14].ToString()))
                                    {
                                        cambioDePrecio.Costo9 = decimal.Parse(dtValidaProducto.Rows[x][14].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][16].ToString()))
                                    {
                                        cambioDePrecio.Divisor9 = decimal.Parse(dtValidaProducto.Rows[x][16].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][17].ToString()))
                                    {
                                        cambioDePrecio.Candado9 = decimal.Parse(dtValidaProducto.Rows[x][17].ToString());
                                    }
                                    break;
                                }
                                else if (z == 9)
                                {
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][14].ToString()))
                                    {
                                        cambioDePrecio.Costo10 = decimal.Parse(dtValidaProducto.Rows[x][14].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][16].ToString()))
                                    {
                                        cambioDePrecio.Divisor10 = decimal.Parse(dtValidaProducto.Rows[x][16].ToString());
                                    }
                                    if (!string.IsNullOrEmpty(dtValidaProducto.Rows[x][17].ToString()))
                                    {
                                        cambioDePrecio.Candado10 = decimal.Parse(dtValidaProducto.Rows[x][17].ToString());
                                    }
                                    break;
                                }
                            }
                        }
                    }

                    // One CambioDePrecio collects consecutive rows of an article: it is added to
                    // the result on the last row, or when the next row's article id differs, in
                    // which case a fresh object is started. Example: rows (art 5, list A), (art 5,
                    // list B), (art 7, list A) add the entry for article 5 after the second row
                    // and the one for article 7 at the end.
                    if (dtValidaProducto.Rows.Count == 1 || dtValidaProducto.Rows.Count == x + 1)
                    {
                        listaArticulosPrecios.Add(cambioDePrecio);
                    }
                    else if (dtValidaProducto.Rows.Count != 1)
                    {
                        if (long.Parse(dtValidaProducto.Rows[x][6].ToString()) != long.Parse(dtValidaProducto.Rows[x + 1][6].ToString()))
                        {
                            listaArticulosPrecios.Add(cambioDePrecio);
                            cambioDePrecio = new CambioDePrecio();
                        }
                    }
                }
            }
            return listaArticulosPrecios;
        }

        public decimal ObtenerCostoPorArticulo(int idEmpresa, int idSucursal, long idArticulo, int idProveedor)
        {
            decimal costo = 0;
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());

            // Takes the supplier cost row with the highest id for the supplier, company, branch
            // and article; no row or a null cost returns 0.
            string script = string.Format(@" select top 1 costo  from tblArticulosProveedor with(nolock) 
                                             where idProveedor ={0} and idEmpresa = {1} and idSucursal ={2} and idArticulo = {3} 
                                             order by id desc ", idProveedor, idEmpresa, idSucursal, idArticulo);

            DataTable dtValidaProducto = servicioBasesDatos.ObtenerDataTable(transaction, script);

            if (dtValidaProducto.Rows.Count > 0)
            {
                foreach (DataRow row in dtValidaProducto.Rows)
                {
                    if (!string.IsNullOrEmpty(row[0].ToString()))
                    {
                        costo = decimal.Parse(row[0].ToString());
                    }
                }
            }

            return costo;
        }

        public string ObtenerListaArticulosClaveParcial(string claveParcial, int idEmpresa, int idSucursal)
        {
            string resultado = string.Empty;
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            List<ArticuloCostoVentaPendientesEntregar> articulocosto = new List<ArticuloCostoVentaPendientesEntregar>();


            // Returns only the next numeric suffix for keys beginning with claveParcial, not the
            // full key. The top key in descending text order is taken, the characters after the
            // prefix are parsed as long and incremented. Example: prefix "TOR" with top key
            // "TOR099" gives "100"; no key with the prefix gives "1". A suffix that is not a valid
            // integer throws FormatException.
            string script = string.Format(@"select top 1 Clave from tblArticulos where clave Like('{0}%') and idEmpresa = {1} and idSucursal ={2}  order by Clave desc", EscaparComillas(claveParcial), idEmpresa, idSucursal);
            DataTable dtValidaProducto = servicioBasesDatos.ObtenerDataTable(transaction, script);
            if (dtValidaProducto.Rows.Count > 0)
            {
                foreach (DataRow row in dtValidaProducto.Rows)
                {
                    long parteNumero;
                    parteNumero = long.Parse(row[0].ToString().Substring(claveParcial.Length));
                    resultado = (parteNumero + 1).ToString();
                    break;
                }
            }
            else
            {
                resultado = "1";
            }

            if (resultado.Trim().Length == 0)
            {
                resultado = "1";
            }


            return resultado;
        }

        public Object[] ObtenerArticuloAnticipo(long idArticulo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            bool EsAnticipo = false;
            int idCuentaCXC = 0;
            int idConceptoCXC = 0;
            int idConceptoCXCAbono = 0;

            // Returns four values in fixed order: esAnticipo, idCuentaCXC, idConceptoCXC,
            // idConceptoCXCAbono, with nulls read as 0; an unknown article returns false, 0, 0, 0.
            string scriptSQL = string.Format(@" select ISNULL(art.esAnticipo,0) ,isnull(art.idCuentaCXC,0) ,ISNULL(art.idConceptoCXC,0) ,ISNULL(art.idConceptoCXCAbono,0)  from tblArticulos art  where art.id = " + idArticulo);

            DataTable dt = servicioBasesDatos.ObtenerDataTable(transaction, scriptSQL);


            if (dt.Rows.Count > 0)
            {

                DataRow ReaderRow = dt.Rows[0];
                EsAnticipo = Convert.ToBoolean(ReaderRow[0]);
                idCuentaCXC = Convert.ToInt32(ReaderRow[1]);
                idConceptoCXC = Convert.ToInt32(ReaderRow[2]);
                idConceptoCXCAbono = Convert.ToInt32(ReaderRow[3]);
            }


            return new object[] { EsAnticipo, idCuentaCXC, idConceptoCXC, idConceptoCXCAbono };
        }

        public object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where, bool manejaExistencia = false, int idEmpresa = 0, int idSucursal = 0, int idCuentaInv = 0)
        {
            // Delegates to the second DAO with the session's current transaction and user id; the
            // existence parameters pass through unchanged.
            return _DAO_SQL.BusquedaGenericaSQL(textoBusqueda, campos, limite, where, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), Convert.ToInt32(sm.idUsuario), manejaExistencia, idEmpresa, idSucursal, idCuentaInv);
        }

        #region Metodos Especiales para Aplicar Puntos y Canjeables

        /// <summary>
        /// Metodo que aplica masivamente los Acumulables y Canjeables por patrón de SL.
        /// </summary>
        /// <param name="parametrosSL"></param>
        /// <returns></returns>
        public string RegistrarModificarArticulosAcumulanPuntosyCanjeables(string parametrosSL)
        {
            // Bulk-assigns loyalty settings: articles selected by the filters are marked as
            // earning points (tblProductoAcumulaPuntos) and/or as redeemable for points
            // (tblProductoCanjeablesporPuntos), optionally clearing earlier assignments first, and
            // the matching rows are then counted for the returned message.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());



            // parametrosSL carries sixteen fields split on '|': 0 company claves, 1 branch claves,
            // 2-6 line-level values, 7 article keys, 8 category claves, 9 special-list claves, 10
            // use line filters, 11 earn points, 12 redeemable, 13 point value, 14 replace all, 15
            // replace selection only. Fewer fields throw IndexOutOfRangeException, and the flags
            // must be true or false text.
            string[] querys = parametrosSL.Split('|');

            // List fields go through ListaValoresSQL (numbers or quoted texts), while article keys
            // go through ListaClavesSQL because they are later wrapped in quotes as a block.
            string Empresas = ListaValoresSQL(querys.GetValue(0).ToString());
            string Sucursales = ListaValoresSQL(querys.GetValue(1).ToString());
            string Lineas1 = ListaValoresSQL(querys.GetValue(2).ToString());
            string Lineas2 = ListaValoresSQL(querys.GetValue(3).ToString());
            string Lineas3 = ListaValoresSQL(querys.GetValue(4).ToString());
            string Lineas4 = ListaValoresSQL(querys.GetValue(5).ToString());
            string Lineas5 = ListaValoresSQL(querys.GetValue(6).ToString());
            string Articulos = ListaClavesSQL(querys.GetValue(7).ToString());
            string CategoriasArticulos = ListaValoresSQL(querys.GetValue(8).ToString());
            string ListasEspeciales = ListaValoresSQL(querys.GetValue(9).ToString());
            bool EsUsaFiltrosLineas = Convert.ToBoolean(querys.GetValue(10).ToString());
            bool EsAcumulanPuntos = Convert.ToBoolean(querys.GetValue(11).ToString());
            bool EsCanjeablesPorpuntos = Convert.ToBoolean(querys.GetValue(12).ToString());

            decimal valorPuntosCanjeables = 0;
            // An empty point value keeps 0.
            if (!string.IsNullOrEmpty(querys.GetValue(13).ToString()))
            {
                valorPuntosCanjeables = decimal.Parse(querys.GetValue(13).ToString());

            }

            bool RemplazarTodo = Convert.ToBoolean(querys.GetValue(14).ToString());
            bool RemplazarSoloSeleccion = Convert.ToBoolean(querys.GetValue(15).ToString());

            // Two filter strings are built: filtrosArticulos also restricts company and branch
            // claves and is used by the deletes, while filtrosArticulosAcumula omits them and is
            // used by the inserts and counts, whose queries have no company or branch join. Both
            // start as a single space, so the IsNullOrEmpty guards below always pass and a where 1
            // = 1 clause is always added.
            string filtrosArticulos = " ";
            string filtrosArticulosAcumula = " ";

            if (!string.IsNullOrEmpty(Empresas))
            {
                filtrosArticulos = filtrosArticulos + " and emp.clave in ( " + Empresas + ")  ";
            }

            if (!string.IsNullOrEmpty(Sucursales))
            {
                filtrosArticulos = filtrosArticulos + " and suc.clave in ( " + Sucursales + ")  ";

            }

            // Line-level filters apply only when the use-lines flag is true; each non-empty level
            // adds an in (...) test on lin.LineaNivel1 to LineaNivel5.
            if (EsUsaFiltrosLineas == true)
            {
                if (!string.IsNullOrEmpty(Lineas1))
                {
                    filtrosArticulos = filtrosArticulos + " and lin.LineaNivel1 in ( " + Lineas1 + ")  ";
                    filtrosArticulosAcumula = filtrosArticulosAcumula + " and lin.LineaNivel1 in ( " + Lineas1 + ")  ";
                }

                if (!string.IsNullOrEmpty(Lineas2))
                {
                    filtrosArticulos = filtrosArticulos + " and lin.LineaNivel2 in ( " + Lineas2 + ")  ";
                    filtrosArticulosAcumula = filtrosArticulosAcumula + " and lin.LineaNivel2 in ( " + Lineas2 + ")  ";
                }

                if (!string.IsNullOrEmpty(Lineas3))
                {
                    filtrosArticulos = filtrosArticulos + " and lin.LineaNivel3 in ( " + Lineas3 + ")  ";
                    filtrosArticulosAcumula = filtrosArticulosAcumula + " and lin.LineaNivel3 in ( " + Lineas3 + ")  ";
                }

                if (!string.IsNullOrEmpty(Lineas4))
                {
                    filtrosArticulos = filtrosArticulos + " and lin.LineaNivel4 in ( " + Lineas4 + ")  ";
                    filtrosArticulosAcumula = filtrosArticulosAcumula + " and lin.LineaNivel4 in ( " + Lineas4 + ")  ";
                }

                if (!string.IsNullOrEmpty(Lineas5))
                {
                    filtrosArticulos = filtrosArticulos + " and lin.LineaNivel5 in ( " + Lineas5 + ")  ";
                    filtrosArticulosAcumula = filtrosArticulosAcumula + " and lin.LineaNivel5 in ( " + Lineas5 + ")  ";
                }



            }

            if (!string.IsNullOrEmpty(Articulos))
            {
                // Article keys are compared as quoted texts; the inner ',' separators come from
                // the ListaClavesSQL output and the outer quotes are added here.
                filtrosArticulos = filtrosArticulos + " and art.clave in ('" + Articulos + "')  ";
                filtrosArticulosAcumula = filtrosArticulosAcumula + " and art.clave in ('" + Articulos + "')  ";

            }

            if (!string.IsNullOrEmpty(CategoriasArticulos))
            {
                filtrosArticulos = filtrosArticulos + " and cat.clave in ( " + CategoriasArticulos + ")  ";
                filtrosArticulosAcumula = filtrosArticulosAcumula + " and cat.clave in ( " + CategoriasArticulos + ")  ";
            }

            if (!string.IsNullOrEmpty(ListasEspeciales))
            {
                filtrosArticulos = filtrosArticulos + " and ale.clave in ( " + ListasEspeciales + ")  ";
                filtrosArticulosAcumula = filtrosArticulosAcumula + " and ale.clave in ( " + ListasEspeciales + ")  ";
            }

            int totalRegistrosPuntos = 0;
            int totalRegistrosCanjeables = 0;

            // Replace-all removes every earn-points row matching the full filters, company and
            // branch included.
            if (RemplazarTodo && !string.IsNullOrEmpty(filtrosArticulos))
            {
                StringBuilder sbDeleteAcuPuntos = new StringBuilder();
                sbDeleteAcuPuntos.Append("  delete pap from tblProductoAcumulaPuntos pap ");
                sbDeleteAcuPuntos.Append("  inner join tblArticulos art on art.id = pap.idArticulo  ");
                sbDeleteAcuPuntos.Append("  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
                sbDeleteAcuPuntos.Append("  inner join tblEmpresas emp on emp.id = pap.idEmpresa ");
                sbDeleteAcuPuntos.Append("  inner join tblSucursales suc on suc.id = pap.idSucursal ");
                sbDeleteAcuPuntos.Append("  inner join tblNiveles niv on niv.id = art.idLinea ");
                sbDeleteAcuPuntos.Append("  inner join tblLineas lin on lin.idNivel = niv.id ");
                sbDeleteAcuPuntos.Append("  left join tblArticuloListaEspecialPTP ale on ale.id = art.idListaEspecialPTP ");
                if (!string.IsNullOrEmpty(filtrosArticulos))
                {
                    sbDeleteAcuPuntos.Append("  where  1 = 1 " + filtrosArticulos);
                }
                servicioBasesDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sbDeleteAcuPuntos.ToString());
            }

            // Earning points runs one batch: delete matching rows, then insert one row per
            // filtered article with benefit type 1 and the observation 'alta Global'. The Empresas
            // and Sucursales texts are placed straight into the select list as idEmpresa and
            // idSucursal, so each must hold exactly one value for the insert to have the right
            // column count.
            if (EsAcumulanPuntos)
            {
                StringBuilder sbDeletecanjeablesporPuntos = new StringBuilder();
                sbDeletecanjeablesporPuntos.Append("  delete pap from tblProductoAcumulaPuntos pap ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblArticulos art on art.id = pap.idArticulo  ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblEmpresas emp on emp.id = pap.idEmpresa ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblSucursales suc on suc.id = pap.idSucursal ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblNiveles niv on niv.id = art.idLinea ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblLineas lin on lin.idNivel = niv.id ");
                sbDeletecanjeablesporPuntos.Append("  left join tblArticuloListaEspecialPTP ale on ale.id = art.idListaEspecialPTP ");
                if (!string.IsNullOrEmpty(filtrosArticulos))
                {
                    sbDeletecanjeablesporPuntos.Append("  where  1 = 1 " + filtrosArticulos);
                }

                StringBuilder sbInsertcanjeablesporPuntos = new StringBuilder();
                sbInsertcanjeablesporPuntos.Append("  insert into tblProductoAcumulaPuntos ");
                sbInsertcanjeablesporPuntos.Append("  select " + Empresas + " idEmpresa , " + Sucursales + " idSucursal,art.id idArticulo,1 idtipoBeneficioPuntos,'alta Global' Observaciones ");
                sbInsertcanjeablesporPuntos.Append("  from tblArticulos art ");
                sbInsertcanjeablesporPuntos.Append("  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
                sbInsertcanjeablesporPuntos.Append("  inner join tblNiveles niv on niv.id = art.idLinea ");
                sbInsertcanjeablesporPuntos.Append("  inner join tblLineas lin on lin.idNivel = niv.id ");
                sbInsertcanjeablesporPuntos.Append("  left join tblArticuloListaEspecialPTP ale on ale.id = art.idListaEspecialPTP ");
                if (!string.IsNullOrEmpty(filtrosArticulosAcumula))
                {
                    sbInsertcanjeablesporPuntos.Append("  where  1 = 1 " + filtrosArticulosAcumula);
                }

                servicioBasesDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sbDeletecanjeablesporPuntos.ToString() + " " + sbInsertcanjeablesporPuntos.ToString());
            }

            // Replace-selection-only clears matching redeemable rows; earn-points rows are not
            // touched here.
            if (RemplazarSoloSeleccion && !string.IsNullOrEmpty(filtrosArticulos))
            {
                StringBuilder sbDeletecanjeablesporPuntos = new StringBuilder();
                sbDeletecanjeablesporPuntos.Append("  delete pcp from tblProductoCanjeablesporPuntos pcp ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblArticulos art on art.id = pcp.idArticulo  ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblEmpresas emp on emp.id = pcp.idEmpresa ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblSucursales suc on suc.id = pcp.idSucursal ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblNiveles niv on niv.id = art.idLinea ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblLineas lin on lin.idNivel = niv.id ");
                sbDeletecanjeablesporPuntos.Append("  left join tblArticuloListaEspecialPTP ale on ale.id = art.idListaEspecialPTP ");

                if (!string.IsNullOrEmpty(filtrosArticulos))
                {
                    sbDeletecanjeablesporPuntos.Append("  where  1 = 1 " + filtrosArticulos);
                }
                servicioBasesDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sbDeletecanjeablesporPuntos.ToString());
            }

            // Redeemable works like earning: delete matching rows, then insert with
            // valorPuntosCanjeables as both valorEnPuntos and valorEnMoneda. The decimal is
            // concatenated with the current culture's formatting.
            if (EsCanjeablesPorpuntos)
            {
                StringBuilder sbDeletecanjeablesporPuntos = new StringBuilder();
                sbDeletecanjeablesporPuntos.Append("  delete pcp from tblProductoCanjeablesporPuntos pcp ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblArticulos art on art.id = pcp.idArticulo  ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblEmpresas emp on emp.id = pcp.idEmpresa ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblSucursales suc on suc.id = pcp.idSucursal ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblNiveles niv on niv.id = art.idLinea ");
                sbDeletecanjeablesporPuntos.Append("  inner join tblLineas lin on lin.idNivel = niv.id ");
                sbDeletecanjeablesporPuntos.Append("  left join tblArticuloListaEspecialPTP ale on ale.id = art.idListaEspecialPTP ");
                if (!string.IsNullOrEmpty(filtrosArticulos))
                {
                    sbDeletecanjeablesporPuntos.Append("  where  1 = 1 " + filtrosArticulos);
                }

                StringBuilder sbInsertcanjeablesporPuntos = new StringBuilder();
                sbInsertcanjeablesporPuntos.Append("  insert into tblProductoCanjeablesporPuntos ");
                sbInsertcanjeablesporPuntos.Append("  select " + Empresas + " idEmpresa , " + Sucursales + " idSucursal,art.id idArticulo," + valorPuntosCanjeables + " valorEnPuntos, " + valorPuntosCanjeables + " valorEnMoneda, 'alta Global' Observaciones ");
                sbInsertcanjeablesporPuntos.Append("  from tblArticulos art ");
                sbInsertcanjeablesporPuntos.Append("  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
                sbInsertcanjeablesporPuntos.Append("  inner join tblNiveles niv on niv.id = art.idLinea ");
                sbInsertcanjeablesporPuntos.Append("  inner join tblLineas lin on lin.idNivel = niv.id ");
                sbInsertcanjeablesporPuntos.Append("  left join tblArticuloListaEspecialPTP ale on ale.id = art.idListaEspecialPTP ");

                if (!string.IsNullOrEmpty(filtrosArticulosAcumula))
                {
                    sbInsertcanjeablesporPuntos.Append("  where  1 = 1 " + filtrosArticulosAcumula);
                }

                servicioBasesDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sbDeletecanjeablesporPuntos.ToString() + " " + sbInsertcanjeablesporPuntos.ToString());
            }




            // Counts use the company-free filters, so the totals cover matching rows in every
            // company and branch, not only those just inserted; a count is taken only for a flag
            // that was set, and the other total stays 0.
            if (EsAcumulanPuntos)
            {
                StringBuilder sbConteoApp = new StringBuilder();
                sbConteoApp.Append("  select count(pap.id) from tblProductoAcumulaPuntos pap ");
                sbConteoApp.Append("  inner join tblArticulos art on art.id = pap.idArticulo ");
                sbConteoApp.Append("  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
                sbConteoApp.Append("  inner join tblNiveles niv on niv.id = art.idLinea ");
                sbConteoApp.Append("  inner join tblLineas lin on lin.idNivel = niv.id ");
                sbConteoApp.Append("  left join tblArticuloListaEspecialPTP ale on ale.id = art.idListaEspecialPTP ");

                if (!string.IsNullOrEmpty(filtrosArticulosAcumula))
                {
                    sbConteoApp.Append("  where  1 = 1 " + filtrosArticulosAcumula);
                }

                totalRegistrosPuntos = (int)servicioBasesDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sbConteoApp.ToString());
            }

            if (EsCanjeablesPorpuntos)
            {


                StringBuilder sbconteocp = new StringBuilder();
                sbconteocp.Append("  select count(tcp.id) from tblProductoCanjeablesporPuntos tcp ");
                sbconteocp.Append("  inner join tblArticulos art on art.id = tcp.idArticulo ");
                sbconteocp.Append("  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
                sbconteocp.Append("  inner join tblNiveles niv on niv.id = art.idLinea ");
                sbconteocp.Append("  inner join tblLineas lin on lin.idNivel = niv.id ");
                sbconteocp.Append("  left join tblArticuloListaEspecialPTP ale on ale.id = art.idListaEspecialPTP ");

                if (!string.IsNullOrEmpty(filtrosArticulosAcumula))
                {
                    sbconteocp.Append("  where  1 = 1 " + filtrosArticulosAcumula);
                }

                totalRegistrosCanjeables = (int)servicioBasesDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sbconteocp.ToString());
            }




            return "Registros Aplicados.  Acumulables :" + totalRegistrosPuntos + "  y  Canjeables :" + totalRegistrosCanjeables;
        }

        public List<ProductoAcumulaPuntosCanjearPuntos> ObtenerRelaciondeProductosQueAcumulanCanjeablesPorPuntos(string pEmpresa, string pSucursal, string pLineas, string pArticulo, string pCategoriaArticulos, string pListaEspecialArticulos, bool pUsaFiltrosLineas, bool pEsAcumulaPuntos, bool pEsCanjeblesporPuntos)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());


            // Lists every earn-points row (tipo 1) and every redeemable row (tipo 2) with company,
            // branch and article data; earn rows carry 0 points and 0 money. The two type flags
            // choose the rows: tipo 1 rows are kept when pEsAcumulaPuntos is true, tipo 2 rows
            // when pEsCanjeblesporPuntos is true, and all rows when both are false.
            List<ProductoAcumulaPuntosCanjearPuntos> resultado = new List<ProductoAcumulaPuntosCanjearPuntos>();

            DataTable dtProductos = servicioBasesDatos.ObtenerDataTable(transaction, string.Format(@"
                select 1 as tipo, emp.clave, emp.nombre, suc.clave, suc.nombre, art.clave, art.nombre, pap.Observaciones, 0 as valorEnPuntos,0  as valorEnMoneda from tblProductoAcumulaPuntos pap 
                inner join tblArticulos art on art.id = pap.idArticulo
                inner join tblSucursales suc on suc.id = pap.idSucursal 
                inner join tblEmpresas emp on emp.id = pap.idEmpresa 
                union all
                select 2 as tipo, emp.clave, emp.nombre, suc.clave, suc.nombre, art.clave, art.nombre, pcp.Observaciones, pcp.valorEnPuntos  as valorEnPuntos, pcp.valorEnMoneda   as valorEnMoneda 
                from  tblProductoCanjeablesporPuntos pcp 
                inner join tblArticulos art on art.id = pcp.idArticulo
                inner join tblSucursales suc on suc.id = pcp.idSucursal 
                inner join tblEmpresas emp on emp.id = pcp.idEmpresa   
            "));

            if (dtProductos.Rows.Count > 0)
            {
                ProductoAcumulaPuntosCanjearPuntos producto;
                foreach (DataRow row in dtProductos.Rows)
                {
                    producto = new ProductoAcumulaPuntosCanjearPuntos();
                    producto.Tipo = int.Parse(row[0].ToString());
                    if (producto.Tipo == 1)
                    {
                        producto.TipoNombre = "PRODUCTOS QUE ACUMULAN PUNTOS:";
                    }
                    else
                    {
                        producto.TipoNombre = "PRODUCTOS QUE SON CANJEABLES POR PUNTOS:";
                    }
                    producto.EmpresaClave = int.Parse(row[1].ToString());
                    producto.EmpresaNombre = row[2].ToString();
                    producto.SucursalClave = int.Parse(row[3].ToString());
                    producto.SucursalNombre = row[4].ToString();
                    producto.ArticuloClave = row[5].ToString();
                    producto.ArticuloNombre = row[6].ToString();
                    producto.Observaciones = row[7].ToString();
                    producto.ValorEnPuntos = decimal.Parse(row[8].ToString());
                    producto.ValorEnMoneda = decimal.Parse(row[9].ToString());


                    if (pEsAcumulaPuntos == true && producto.Tipo == 1)
                    {
                        resultado.Add(producto);
                    }
                    else if (pEsCanjeblesporPuntos == true && producto.Tipo == 2)
                    {
                        resultado.Add(producto);
                    }
                    else if (pEsAcumulaPuntos == false && pEsCanjeblesporPuntos == false)
                    {
                        resultado.Add(producto);
                    }


                }
            }

            return resultado;
        }
        #endregion
        /// <summary>
        /// Obtiene la clave SAT de un articulo
        /// </summary>
        /// <param name="idArticulo"></param>
        /// <returns></returns>
        public string ObtenerClaveSAT(long idArticulo)
        {
            // Finds the SAT product/service key for an article. The query walks the article's line
            // and up to four ancestor lines through idPadreNivel, returning for each level its
            // parent pointer and its SAT key. The highest ancestor that exists and has a key wins
            // over lower levels, and any line key replaces the article's own key. Example: article
            // key K1, line key K2, parent line key K3 gives K3; with no line keys the result is
            // K1.
            string claveArticulo = "";
            string claveSAT = "";
            string claveSAT_Linea = "";

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());

            DataTable dtArticulo = servicioBasesDatos.ObtenerDataTable(transaction, @"select art.clave
,ISNULL(csat.clave,'')
,isnull(art.idLinea,0)
,ISNULL(lsat.clave,'')
,ISNULL(l.idPadreNivel,0)
,ISNULL(lpsat.clave,'')
,ISNULL(lp.idPadreNivel,0)
,ISNULL(lp2sat.clave,'')
,ISNULL(lp2.idPadreNivel,0)
,ISNULL(lp3sat.clave,'')
,ISNULL(lp3.idPadreNivel,0)
,ISNULL(lp4sat.clave,'')
from tblArticulos art with(NOLOCK)
left join tblc_ClaveProdServ csat with(NOLOCK) on csat.id = art.idClaveProductoServicioSAT
left join tblLineas l with(NOLOCK) on l.idNivel = art.idLinea
left join tblc_ClaveProdServ lsat with(NOLOCK) on lsat.id = l.idClaveProductoServicioSAT
left join tblLineas lp with(NOLOCK) on lp.idNivel = l.idPadreNivel
left join tblc_ClaveProdServ lpsat with(NOLOCK) on lpsat.id = lp.idClaveProductoServicioSAT
left join tblLineas lp2 with(NOLOCK) on lp2.idNivel = lp.idPadreNivel
left join tblc_ClaveProdServ lp2sat with(NOLOCK) on lp2sat.id = lp2.idClaveProductoServicioSAT
left join tblLineas lp3 with(NOLOCK) on lp3.idNivel = lp2.idPadreNivel
left join tblc_ClaveProdServ lp3sat with(NOLOCK) on lp3sat.id = lp3.idClaveProductoServicioSAT
left join tblLineas lp4 with(NOLOCK) on lp4.idNivel = lp3.idPadreNivel
left join tblc_ClaveProdServ lp4sat with(NOLOCK) on lp4sat.id = lp4.idClaveProductoServicioSAT
where art.id = " + idArticulo.ToString());
            if (dtArticulo.Rows.Count > 0)
            {
                claveArticulo = dtArticulo.Rows[0][0].ToString();
                claveSAT = dtArticulo.Rows[0][1].ToString();
                if (Convert.ToInt32(dtArticulo.Rows[0][10]) > 0)
                {
                    claveSAT_Linea = dtArticulo.Rows[0][11].ToString();
                }
                if (Convert.ToInt32(dtArticulo.Rows[0][8]) > 0 && string.IsNullOrEmpty(claveSAT_Linea))
                {
                    claveSAT_Linea = dtArticulo.Rows[0][9].ToString();
                }
                if (Convert.ToInt32(dtArticulo.Rows[0][6]) > 0 && string.IsNullOrEmpty(claveSAT_Linea))
                {
                    claveSAT_Linea = dtArticulo.Rows[0][7].ToString();
                }
                if (Convert.ToInt32(dtArticulo.Rows[0][4]) > 0 && string.IsNullOrEmpty(claveSAT_Linea))
                {
                    claveSAT_Linea = dtArticulo.Rows[0][5].ToString();
                }
                if (Convert.ToInt32(dtArticulo.Rows[0][2]) > 0 && string.IsNullOrEmpty(claveSAT_Linea))
                {
                    claveSAT_Linea = dtArticulo.Rows[0][3].ToString();
                }
                if (!string.IsNullOrEmpty(claveSAT_Linea))
                {
                    claveSAT = claveSAT_Linea;
                }
            }

            // A missing article throws, and so does an article with no key on itself or on any of
            // those lines.
            if (string.IsNullOrEmpty(claveArticulo))
                throw new Exception("Articulo no encontrado!");

            if (string.IsNullOrEmpty(claveSAT))
                throw new Exception(string.Format("Artículo {0} no tiene una Cave SAT relacionada!", claveArticulo));

            return claveSAT;
        }

        /// <summary>
        /// Metedo que rgistra el descuento previamente asignado por tipo de descuneto SL
        /// </summary>
        /// <param name="idLinea"></param>
        /// <param name="descuento"></param>
        /// <param name="tipo"></param>
        /// <returns></returns>
        public string GrabarDescuentoPreviamenteAsignadoporLinea(int idLinea, decimal descuento, int tipo)
        {
            // Sets one column for every article of the line: tipo 1 writes
            // descuentoPreviamenteAsignado, tipo 2 writes maximoPorcentajeDesc; the update has no
            // company or branch filter. The decimal is placed by AppendFormat in the current
            // culture, and the returned text carries the count EjecutarAccionTablaPorQuery
            // reports.
            string resultado = "";
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            StringBuilder sbQueryDesc = new StringBuilder();

            switch (tipo)
            {
                case 1:
                    sbQueryDesc.AppendFormat(" update tblArticulos set descuentoPreviamenteAsignado = {0}  where idLinea = {1} ", descuento, idLinea);
                    break;
                case 2:
                    sbQueryDesc.AppendFormat(" update tblArticulos set maximoPorcentajeDesc = {0}  where idLinea = {1} ", descuento, idLinea);
                    break;
            }

            int resSenetnciaDesc = servicioBasesDatos.EjecutarAccionTablaPorQuery(transaction, sbQueryDesc.ToString());


            resultado = "Se modificaron " + resSenetnciaDesc.ToString() + " Articulos ";


            return resultado;
        }

        /// <summary>
        /// Metodo que registra los maximos y minimos SL
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idLinea"></param>
        /// <param name="maximo"></param>
        /// <param name="minimo"></param>
        /// <param name="diasSobrePtoReO"></param>
        /// <returns></returns>
        public string GrabarMaximosyMinimosporLinea(int idEmpresa, int idSucursal, int idLinea, decimal maximo, decimal minimo, decimal diasSobrePtoReO)
        {
            // Builds up to three updates into one batch, each included only when its value is
            // positive: maximo and minimo become puntoReorden times the given factor in
            // tblArticulosMaxMinReOPeriodo for the company, branch and line, and
            // diasSobrePtoReordenParaCompraSugerida is set on all articles of the line in any
            // company. Example: maximo 2 on a row with puntoReorden 15 stores 30.
            string resultado = "";
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            #region updates Maximos y Minimos SL


            StringBuilder sbQueryMaMi = new StringBuilder();


            if (maximo > 0)
            {
                sbQueryMaMi.AppendFormat(" update mmp set maximo  = puntoReorden * {0}  ", maximo);
                sbQueryMaMi.Append("  from  tblArticulosMaxMinReOPeriodo mmp  ");
                sbQueryMaMi.Append(" inner join tblArticulos art on art.id = mmp.idArticulo ");
                sbQueryMaMi.Append(" inner join tblNiveles niv on niv.id = art.idLinea  ");
                sbQueryMaMi.Append(" inner join tblLineas lin on lin.idNivel = niv.id ");
                sbQueryMaMi.AppendFormat("  where mmp.idEmpresa = {0}  and mmp.idSucursal = {1} and niv.id  = {2} ", idEmpresa, idSucursal, idLinea);
            }

            if (minimo > 0)
            {
                sbQueryMaMi.AppendFormat(" update mmp set minimo  = puntoReorden * {0}  ", minimo);
                sbQueryMaMi.Append("  from  tblArticulosMaxMinReOPeriodo mmp  ");
                sbQueryMaMi.Append(" inner join tblArticulos art on art.id = mmp.idArticulo ");
                sbQueryMaMi.Append(" inner join tblNiveles niv on niv.id = art.idLinea  ");
                sbQueryMaMi.Append(" inner join tblLineas lin on lin.idNivel = niv.id ");
                sbQueryMaMi.AppendFormat("  where mmp.idEmpresa = {0}  and mmp.idSucursal = {1} and niv.id  = {2} ", idEmpresa, idSucursal, idLinea);

            }

            if (diasSobrePtoReO > 0)
            {
                sbQueryMaMi.AppendFormat(" update art set diasSobrePtoReordenParaCompraSugerida  = {0}  ", diasSobrePtoReO);
                sbQueryMaMi.Append("  from  tblArticulos art  ");
                sbQueryMaMi.Append(" inner join tblNiveles niv on niv.id = art.idLinea  ");
                sbQueryMaMi.Append(" inner join tblLineas lin on lin.idNivel = niv.id ");
                sbQueryMaMi.AppendFormat("  where   niv.id  = {0} ", idLinea);
            }

            int resSenetncia = servicioBasesDatos.EjecutarAccionTablaPorQuery(transaction, sbQueryMaMi.ToString());

            #endregion

            resultado = "Se modificaron " + resSenetncia.ToString() + " Articulos ";


            return resultado;
        }

        public string ObtenerSiguienteClaveArticuloenBaseaClaveBase(string ClaveB = "")
        {
            // Generates the next article key from a base key and a capture mask. The mask (global
            // setting DiversosArticuloMascaraCaptura) is a space-separated list of segments whose
            // lengths split the base key, and whose last segment also gives the numeric limit and
            // width of the running number. The base key is ClaveB or, when empty, the
            // DiversoEstructuraVehiculo setting of the session company and branch.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());

            string MascaraCaptura = "";
            string ClaveBasePA = ClaveB;
            string[] MascaraCapturaA = new string[0];
            List<string> claveBaseArmar = new List<string>();
            string respuesta = string.Empty;

            int empresa = int.Parse(HttpContext.Current.Session["idEmpresa"].ToString());
            int sucursal = int.Parse(HttpContext.Current.Session["idSucursal"].ToString());
            string scriptSQLSucursales = string.Format(@"select idRelacionEmpresa, idRelacionSucursal from tblSucursales where id = {0}", sucursal);
            DataTable dtTb = servicioBasesDatos.ObtenerDataTable(transaction, scriptSQLSucursales);
            DataRow rowTb;


            // A branch with a relation branch (column 1) uses the relation company and branch for
            // both the setting and the key search.
            if (dtTb.Rows.Count > 0 && !string.IsNullOrEmpty(dtTb.Rows[0][1].ToString()))
            {
                rowTb = dtTb.Rows[0];
                empresa = int.Parse(rowTb[0].ToString());
                sucursal = int.Parse(rowTb[1].ToString());
            }

            // Read errors leave an empty mask.
            try
            {
                MascaraCaptura = servicioBasesDatos.ExecuteScalar(sm.cadenaConexion, @"select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal WITH(NOLOCK) where campo = 'DiversosArticuloMascaraCaptura'),'')").ToString();
            }
            catch
            {
                MascaraCaptura = "";
            }

            MascaraCapturaA = MascaraCaptura.Split(new Char[] { ' ' });


            #region Obtener ClavedeBase


            try
            {
                if (ClaveB == "")
                {
                    ClaveBasePA = servicioBasesDatos.ExecuteScalar(sm.cadenaConexion, @"select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal WITH(NOLOCK) where idEmpresa = " + empresa + " and idSucursal = " + sucursal + " and  campo = 'DiversoEstructuraVehiculo'),'')").ToString();
                }
            }
            catch
            {
                ClaveBasePA = "";
            }

            MascaraCapturaA = MascaraCaptura.Split(new Char[] { ' ' });

            if (!string.IsNullOrEmpty(ClaveBasePA))
            {

                int posicion = 0;
                // Cuts the base key into segments of the mask's lengths, stopping once the base is
                // used up. Example: mask "AA 99 999" and base "AB07" give segments "AB" and "07";
                // the third segment is not taken because position 4 reaches the base length.
                foreach (string prefijo in MascaraCapturaA)
                {
                    if (ClaveBasePA.Length > posicion)
                    {
                        claveBaseArmar.Add(ClaveBasePA.Substring(posicion, prefijo.Length));
                        posicion = posicion + prefijo.Length;
                    }
                }



                // The highest existing key with the base as prefix, in text order, gives the last
                // number. Example with the mask above: top key "AB07041" yields 41 + 1 = 42, below
                // the limit 999, so the result is "AB07" + "042" = "AB07042"; no key with the
                // prefix gives "AB07" + "001".
                string sqlScriptNuevoConsecutivo = string.Format(@"select top 1 Clave from tblArticulos where clave Like('{0}%') and idEmpresa = {1} and idSucursal ={2}  order by Clave desc", EscaparComillas(ClaveBasePA), empresa, sucursal);
                DataTable dtNuevoConsecutivo = servicioBasesDatos.ObtenerDataTable(transaction, sqlScriptNuevoConsecutivo);
                if (dtNuevoConsecutivo.Rows.Count > 0)
                {
                    foreach (DataRow row in dtNuevoConsecutivo.Rows)
                    {
                        long parteNumero;
                        long sumaparteNumero;

                        // The number is the part of the top key after the base; the limit is the
                        // last mask segment read as a number, so with "999" the running number
                        // goes up to 998 before the rollover branch takes over.
                        parteNumero = long.Parse(row[0].ToString().Substring(ClaveBasePA.Length)) + 1;

                        //si aun no pasa a arma nuevo consecutivos
                        if (parteNumero < long.Parse(MascaraCapturaA.GetValue(MascaraCapturaA.Length - 1).ToString()))
                        {
                            respuesta = ClaveBasePA + parteNumero.ToString().PadLeft(MascaraCapturaA.GetValue(MascaraCapturaA.Length - 1).ToString().Length, '0');
                            break;
                        }
                        else
                        {
                            //si no sale del consecutivo armar nuevo consecutivo
                            sumaparteNumero = long.Parse(claveBaseArmar[claveBaseArmar.Count - 1]) + 1;
                            // On rollover the last base segment is incremented, and the key is
                            // rebuilt from the earlier base segments, then "1" padded to the width
                            // of the second-to-last mask segment, then the incremented segment
                            // padded to the width of the last mask segment.
                            string BaseReconsecutivo = "";
                            for (int x = 0; x < claveBaseArmar.Count - 1; x++)
                            {
                                BaseReconsecutivo = BaseReconsecutivo + claveBaseArmar[x];
                            }

                            respuesta = BaseReconsecutivo + "1".PadLeft(MascaraCapturaA.GetValue(MascaraCapturaA.Length - 2).ToString().Length, '0') + sumaparteNumero.ToString().PadLeft(MascaraCapturaA.GetValue(MascaraCapturaA.Length - 1).ToString().Length, '0');

                        }
                    }
                }
                else
                {
                    respuesta = ClaveBasePA + "1".PadLeft(MascaraCapturaA.GetValue(MascaraCapturaA.Length - 1).ToString().Length, '0');
                }
            }

            #endregion

            return respuesta;
        }

        /// <summary>
        /// Metodo que obtiene el verificador de productos KIT con sus componentes
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public List<ProductoKITVerificador> ObtenerVerificadordeProductosKIT(string where)
        {

            // Lists every active kit article with one row per component, ordered by kit clave then
            // component clave. The caller's where text has InformacionGenerica replaced by the art
            // alias and every occurrence of where replaced by and, case-sensitively, so it can
            // follow the fixed conditions.
            List<ProductoKITVerificador> lista = new List<ProductoKITVerificador>();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            DataTable dt;

            StringBuilder sbCCPSAT = new StringBuilder();

            where = where.Replace("InformacionGenerica", "art");

            // Column positions: 0-1 kit clave and name, 2-3 component clave and name, 4 quantity,
            // 5 component unit name, 6-7 inventory account clave and name, 8-9 concept clave and
            // name, 10 kit id. Inner joins drop kits lacking category, line, account or concept
            // rows.
            sbCCPSAT.Append(" Select art.clave, art.nombre, arik.clave, arik.nombre,aki.cantidad, uni.nombre, cui.clave,cui.nombre,ces.clave,ces.nombre, art.id from tblArticulos art    ");
            sbCCPSAT.Append(" inner join tblArticuloKIT aki on aki.idArticuloPertenece = art.id    ");
            sbCCPSAT.Append(" inner join tblCuentasInventario cui on cui.id = aki.idCuentaInventario    ");
            sbCCPSAT.Append(" inner join tblConceptoEntradaSalida ces on ces.id = aki.idConceptoES    ");
            sbCCPSAT.Append(" inner join tblArticulos arik on arik.id = aki.idArticulo   ");
            sbCCPSAT.Append(" inner join tblUnidadesMedida uni on uni.id = arik.idUnidadMedidaUno    ");
            sbCCPSAT.Append(" inner join tblNiveles niv on niv.id = art.idLinea    ");
            sbCCPSAT.Append(" inner join tblLineas Linea on Linea.idNivel = niv.id    ");
            sbCCPSAT.Append(" inner join tblEmpresas Empresa on Empresa.id = art.idEmpresa    ");
            sbCCPSAT.Append(" inner join tblSucursales Sucursal on Sucursal.id = art.idSucursal    ");
            sbCCPSAT.Append(" inner join tblCategoriasArticulos Categoria on Categoria.id = art.idCategoria    ");
            sbCCPSAT.Append(" where  art.baja is null and art.esProductoKit = 1   " + (string.IsNullOrEmpty(where) ? "" : where.Replace("where", "and")));
            sbCCPSAT.Append(" order by art.clave, arik.clave    ");

            dt = servicioBasesDatos.ObtenerDataTable(transaction, sbCCPSAT.ToString());

            if (dt.Rows.Count > 0)
            {
                ProductoKITVerificador producto;
                foreach (DataRow row in dt.Rows)
                {
                    producto = new ProductoKITVerificador();
                    producto.IdArticuloKit = long.Parse(row[10].ToString());
                    producto.ArticuloClaveKit = row[0].ToString();
                    producto.ArticuloNombreKit = row[1].ToString();
                    producto.ArticuloClave = row[2].ToString();
                    producto.ArticuloNombre = row[3].ToString();
                    producto.Cantidad = decimal.Parse(row[4].ToString());
                    if (!string.IsNullOrEmpty(row[5].ToString()))
                    {
                        producto.UnidadMedida = row[5].ToString();
                    }
                    producto.CuentaInventarioClave = int.Parse(row[6].ToString());
                    producto.IdCuentaInventarioNombre = row[7].ToString();
                    producto.ConceptoESClave = int.Parse(row[8].ToString());
                    producto.ConceptoESNombre = row[9].ToString();

                    lista.Add(producto);
                }
            }

            return lista;
        }


        /// <summary>
        /// Metodo que obtiene los articulos especiales para impresion codigo de barra SL
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public List<ArticuloDTO> ObtenerVerificadordeArticulosEspecialCodeBar(string where)
        {

            // Lists active articles of class clave 1 for barcode printing, ordered by print line
            // then clave, with the same where-text rewriting as the kit verifier.
            List<ArticuloDTO> lista = new List<ArticuloDTO>();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBasesDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString());
            DataTable dt;

            StringBuilder sbartespCP = new StringBuilder();

            where = where.Replace("InformacionGenerica", "art");

            sbartespCP.Append(" Select art.id , art.clave, art.nombre, art.codigosExtras, art.codigoEspecialProveedor,uni.nombre, cui.clave,cui.nombre, niv.lineaImpresion,   ");
            // CostoUltimaCompra is the costoUnitarioCompra of the latest non-cancelled inventory
            // movement line for the article, restricted to company clave 1 and branch clave 1, or
            // 0 when there is none.
            sbartespCP.Append(" ISNULL((select top 1 costoUnitarioCompra from tblMovimientosInventariosDetalle mid  inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida    inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento  inner join tblSucursales suc on suc.id = mii.idSucursal   inner join tblEmpresas emp on  emp.id = mii.idEmpresa   where cla.clave = 1 and  mid.fechaCancelado is null and  mid.idArticuloServicio = art.id and emp.clave = 1 and suc.clave = 1   order by mid.fecha desc),0) as CostoUltimaCompra    ");
            sbartespCP.Append(" ,niv.lineaImpresion,niv.nombre, niv.clave ");
            sbartespCP.Append(" from tblArticulos art  ");
            sbartespCP.Append("  inner join tblCuentasInventario cui on cui.id = art.idCuentaSAInventario       ");
            sbartespCP.Append(" inner join tblUnidadesMedida uni on uni.id = art.idUnidadMedidaUno     ");
            sbartespCP.Append(" inner join tblNiveles niv on niv.id = art.idLinea    ");
            sbartespCP.Append(" inner join tblLineas Linea on Linea.idNivel = niv.id      ");
            sbartespCP.Append(" inner join tblEmpresas Empresa on Empresa.id = art.idEmpresa      ");
            sbartespCP.Append(" inner join tblSucursales Sucursal on Sucursal.id = art.idSucursal     ");
            sbartespCP.Append(" inner join tblCategoriasArticulos Categoria on Categoria.id = art.idCategoria         ");
            sbartespCP.Append(" inner join tblClasesArticulo cla on cla.id = art.idClase    ");
            sbartespCP.Append("  where cla.clave = 1 and art.baja is null   " + (string.IsNullOrEmpty(where) ? "" : where.Replace("where", "and")));
            sbartespCP.Append("  order by  niv.lineaImpresion, art.clave   ");

            dt = servicioBasesDatos.ObtenerDataTable(transaction, sbartespCP.ToString());

            if (dt.Rows.Count > 0)
            {
                ArticuloDTO producto;
                foreach (DataRow row in dt.Rows)
                {
                    producto = new ArticuloDTO();
                    // Column positions used: 0 id, 1 clave, 2 nombre, 3 codigosExtras, 5 unit
                    // name, 9 last purchase cost, 10 print line, 11 line name.
                    producto.Id = long.Parse(row[0].ToString());
                    producto.Clave = row[1].ToString();
                    producto.Nombre = row[2].ToString();
                    producto.CodigosExtras = row[3].ToString();
                    if (!string.IsNullOrEmpty(row[5].ToString()))
                    {
                        producto.UnidadMedidaUno = new UnidadMedida();
                        producto.UnidadMedidaUno.Nombre = row[5].ToString();
                    }
                    producto.Costo = decimal.Parse(row[9].ToString());
                    producto.LineaImpresion = row[10].ToString();
                    producto.NombreLinea = row[11].ToString();

                    lista.Add(producto);
                }
            }

            return lista;
        }


    }
}
