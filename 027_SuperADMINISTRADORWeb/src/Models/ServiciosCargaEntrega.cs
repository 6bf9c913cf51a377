namespace SuperADMINISTRADOR.Web.Models
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NHibernate;
	using NHibernate.Criterion;
	using System.Web;
	using System.Text.RegularExpressions;
	using System.Data;
	using System.Data.SqlClient;
	using SuperADMINISTRADOR.Core;
	using H = SuperADMINISTRADOR.Core;
	using SuperADMINISTRADOR.Core.BusinessInterfaces;
	using SuperADMINISTRADOR.Core.DataInterfaces;
	using VelleLio.Infraestructure.Core.BusinessInterfaces;
	using VelleLio.Base.Excepciones;
	using VelleLio.Base.Data;
    using System.Drawing;
    using VelleLio.Base.View;
	using Spring.Context;
	using Spring.Context.Support;


	public class ServiciosCargaEntrega : ServiciosBarraBotones<SuperADMINISTRADOR.Core.CargaEntrega, long>,
		SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCargaEntrega
	{
		private readonly H.DataInterfaces.ICargaEntregaDAO _DAO;

		public ServiciosCargaEntrega(H.DataInterfaces.ICargaEntregaDAO dao) : base(dao)
		{
			_DAO = dao;
		}

        SessionManager sm = new SessionManager();

        #region Metodos de Reportes

        public List<H.rptToneladaCargaEntrega> ObtenerCargaEntregaToneladas(string fechainicio, string fechaFin, int contenido, int ordenado, string filtro, string usarFechaSalida) {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ssbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            List<H.rptToneladaCargaEntrega> listaToneladaCargaEntrega = new List<H.rptToneladaCargaEntrega>();

            string orden = "";
            fechainicio = (fechainicio ?? "").Replace("'", "''");
            fechaFin = (fechaFin ?? "").Replace("'", "''");
              
            filtro = filtro.Replace("where", " and ");
            string filtroVentasInternas = filtro;

            filtro = " where v.fechaCancelacion is null and convert(varchar," + (bool.Parse(usarFechaSalida) ? "v.fechaEmision" : "cv.fecha") + ",112) between '" + fechainicio + "' and '" + fechaFin + "'" + filtro;

            if (ordenado == 1)
            {
                orden = " order by e.clave asc, s.clave asc,ve.clave  asc, cv.fecha  asc,v.serie  asc,v.folio  asc";
            }
         
            string consulta = " select  e.clave,e.nombre,s.clave,s.nombre, ve.clave, ve.nombre,cf.clave,cf.nombre,cv.fecha,v.serie,v.folio,v.fechaEmision, ce.volumen, c.clave,c.nombre, v.folioDocumentoCopia,v.serieDocumentoCopia " +
                              " from tblCargaEntrega ce " +
                              " inner join tblCargaVehiculo as cv on cv.id = idCargaVehiculo " +
                              " inner join tblDocumentosVentasEmitidos as v on v.id  = ce.remisionId " +
                              " inner join tblVehiculos as ve on  ve.id  = cv.idVehiculo " +
                              " inner join tblEmpresas as e on cv.idEmpresa  = e.id " +
                              " inner join tblSucursales as s on cv.idSucursal  = s.id " +
                              " left join tblChoferes as cf on cf.id = cv.idChofer " +
                              " left join tblClientes as c on c.id  = v.idCliente ";

            System.Data.DataTable resultado = ssbd.ObtenerDataTable(transaction, consulta + filtro + orden);
            foreach (System.Data.DataRow p in resultado.Rows)
            {
                H.rptToneladaCargaEntrega tonelada = new H.rptToneladaCargaEntrega();
                tonelada.EmpresaClave = p[0].ToString();
                tonelada.EmpresaNombre = p[1].ToString();
                tonelada.SucursalClave = p[2].ToString();
                tonelada.SucursalNombre = p[3].ToString();
                tonelada.VehiculoClave = p[4].ToString();
                tonelada.VehiculoNombre = p[5].ToString();
                tonelada.ChoferClave = p[6].ToString();
                tonelada.ChoferNombre = p[7].ToString();
                tonelada.FechaCarga = DateTime.Parse(p[8].ToString()).ToString( "dd/MM/yyyy");
                tonelada.Fecha = DateTime.Parse(p[11].ToString()).ToString("dd/MM/yyyy");
                tonelada.Serie = p[9].ToString();
                tonelada.Folio = p[10].ToString();
                tonelada.SerieFolio = tonelada.Serie + tonelada.Folio;
                tonelada.Kilos = decimal.Parse(p[12].ToString());
                tonelada.ClienteClave = int.Parse(p[13].ToString());
                tonelada.ClienteNombre = p[14].ToString();
                tonelada.FolioOrigen = int.Parse(p[15].ToString());
                tonelada.SerieOrigen = p[16].ToString();
                tonelada.SerieFolioOrigen = tonelada.SerieOrigen + tonelada.FolioOrigen;
                listaToneladaCargaEntrega.Add(tonelada);
            }

            filtroVentasInternas = " where v.fechaCancelacion is null and v.fechaEmision between '" + fechainicio + "' and '" + fechaFin + "'" + filtroVentasInternas;

            if (ordenado == 1)
            {
                orden = " order by e.clave asc, s.clave asc,ve.clave  asc, v.fechaEmision  asc,v.serie  asc,v.folio  asc";
            }

            consulta = " select  e.clave,e.nombre,s.clave,s.nombre, ve.clave, ve.nombre,cf.clave,cf.nombre,v.fechaEmision,v.serie,v.folio, " +
                       " v.totalCantidadKilos " +
                       " from  tblDocumentosVentasEmitidos as v " +
                       " inner join tblVehiculos as ve on  ve.id  = v.idVehiculo " + 
                       " inner join tblEmpresas as e on v.idEmpresa  = e.id " +
                       " inner join tblSucursales as s on v.idSucursal  = s.id " +
                       " left join tblChoferes as cf on cf.id = v.idChofer " +
                       " left join tblClientes as c on c.id  = v.idCliente ";

            resultado = ssbd.ObtenerDataTable(transaction, consulta + filtroVentasInternas + orden);
            foreach (System.Data.DataRow p in resultado.Rows)
            {
                H.rptToneladaCargaEntrega tonelada = new H.rptToneladaCargaEntrega();
                tonelada.EmpresaClave = p[0].ToString();
                tonelada.EmpresaNombre = p[1].ToString();
                tonelada.SucursalClave = p[2].ToString();
                tonelada.SucursalNombre = p[3].ToString();
                tonelada.VehiculoClave = p[4].ToString();
                tonelada.VehiculoNombre = p[5].ToString();
                tonelada.ChoferClave = p[6].ToString();
                tonelada.ChoferNombre = p[7].ToString();
                tonelada.Fecha = DateTime.Parse(p[8].ToString()).ToString("dd/MM/yyyy");
                tonelada.Serie = p[9].ToString();
                tonelada.Folio = p[10].ToString();
                tonelada.Kilos = decimal.Parse(p[11].ToString());
                listaToneladaCargaEntrega.Add(tonelada);
            }

            listaToneladaCargaEntrega = listaToneladaCargaEntrega.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.VehiculoClave).ThenBy(p => p.Fecha).ThenBy(p => p.Serie).ThenBy(p => p.Folio).Cast<rptToneladaCargaEntrega>().ToList();

            return listaToneladaCargaEntrega;
        }
        #endregion 



        public List<CargaEntrega> ObtenerFacturas(string ids,int idEmpresa,int idSucursal,int entregarPorNuestraCuenta,string filtro = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ssbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVenta servicioDocumentoVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            List<CargaEntrega> listaRetorno = new List<CargaEntrega>();
            CargaEntrega retorno = new CargaEntrega();
            Usuario usuario = new Usuario();
            string tiposSerieFolio = "";
            string categoriasExcluir = "";
            bool recalcularAlCargar = false;
            UnidadMedida unidadMedida = new UnidadMedida();
            //validar desde configuracion carga entrega los TIPOS DE COMPROBANTES, CATEGORIAS A EXCLUIR y UNIDAD MEDIDA CON LA QUE SE DEBE DE ENTREGAR
            DataTable resultado = ssbd.ObtenerDataTable(transaction, String.Format(@"select cce.tiposComprobantes,cce.categoriasExcluir,cce.recalcularAlCargar,um.id,um.clave ,um.nombre
                                                        from tblConfiguracionCargaEntrega cce with(nolock) 
                                                        left join tblUnidadesMedida as um with(nolock) on um.id  = cce.idUnidadMedida
                                                        where idEmpresa = {0} and idSucursal = {1} and tipo =  {2}", idEmpresa, idSucursal, entregarPorNuestraCuenta));
            if (resultado.Rows.Count > 0)
            {
                if (resultado.Rows[0][0] != System.DBNull.Value) if (!String.IsNullOrEmpty(resultado.Rows[0][0].ToString()))
                    {
                        tiposSerieFolio = string.Format(@"and tcv.Clave in({0}) ", resultado.Rows[0][0].ToString());
                    }
 
                if (resultado.Rows[0][1] != System.DBNull.Value) if (!String.IsNullOrEmpty(resultado.Rows[0][1].ToString()))
                    {
                        categoriasExcluir = String.Format(@"and cat.Clave not in ({0})", resultado.Rows[0][1].ToString());
                    }
                if (resultado.Rows[0][2] != System.DBNull.Value) recalcularAlCargar = (bool)resultado.Rows[0][2];
                if (resultado.Rows[0][3] != System.DBNull.Value)
                {
                    unidadMedida.Id = (int)resultado.Rows[0][3];
                    unidadMedida.Clave = (int)resultado.Rows[0][4];
                    unidadMedida.Nombre = resultado.Rows[0][5].ToString();
                }                            

            }
            string idsObtenidos = String.Format(@"
                                  select 
                                  distinct v.id
                                  from tblDocumentosVentasEmitidos v WITH(NOLOCK)
                                  inner join tblDocumentosVentasEmitidosDetalle vd WITH(NOLOCK) on v.id = vd.idDocumentoVentaEmitido
                                  inner join tblTiposComprobantesVentas tcv WITH(NOLOCK) on tcv.id = v.idDocumentoVenta
                                  inner join tblArticulos art WITH(NOLOCK) on art.id = vd.idArticulo
                                  inner join tblCategoriasArticulos cat WITH(NOLOCK) on cat.id = art.idCategoria
                                  where 1 = 1 
                                  and vd.Cantidad1 <> vd.CantidadEntregada 
                                  and v.FechaCancelacion is null 
                                  and v.idEmpresa = {0} 
                                  and v.idSucursal = {1}
                                  and v.entregarPorNuestraCuenta = {2}
                                  and v.EsResguardo = 0
                                  {3}
                                  {4}
                                  {5}
                                  and v.Id not in (select comprobanteId from tblCargaEntrega ce WITH(NOLOCK) inner join tblCargaVehiculo cv WITH(NOLOCK) on ce.idCargaVehiculo = cv.id where cv.estado = 1 and cv.idEmpresa = {0} and cv.idSucursal = {1})",
                                  idEmpresa,idSucursal, entregarPorNuestraCuenta.ToString(), tiposSerieFolio, categoriasExcluir, !string.IsNullOrEmpty(ids) ? "and v.id not in (" + Regex.Replace(ids, @"[^0-9,\-]", "") + ") " : "",
                                  " ");



            resultado = ssbd.ObtenerDataTable(transaction, String.Format(@"
            SELECT  
                    v2.Id 
                    ,isnull(consignado.Id,0) 
                    ,isnull(consignado.Nombre,'') 
                    ,isnull(regionConsignado.id,0) 
                    ,isnull(regionConsignado.nombre,'') 
                    ,isnull(consignado.idDireccion,0) 
                    ,isnull(dirConsignado.geneCalle,'') 
                    ,isnull(dirConsignado.geneNumeroExterior,'') 
                    ,isnull(dirConsignado.geneNumeroInterior,'') 
                    ,isnull(dirConsignado.geneColonia,'') 
                    ,isnull(dirConsignado.geneCiudad,'') --10
                    ,isnull(dirConsignado.geneMunicipio,'') 
                    ,isnull(dirConsignado.geneEstadoNombre,'') 
                    ,isnull(dirConsignado.geneCP,'') 
                    ,isnull(cliente.Id,0) 
                    ,isnull(cliente.Clave,0) 
                    ,isnull(cliente.Nombre,'') 
                    ,isnull(regionCliente.id,0) 
                    ,isnull(regionCliente.nombre,'') 
                    ,isnull(dirCliente.id,0) 
                    ,isnull(dirCliente.geneCalle,'') --20
                    ,isnull(dirCliente.geneNumeroExterior,'') 
                    ,isnull(dirCliente.geneNumeroInterior,'') 
                    ,isnull(dirCliente.geneColonia,'') 
                    ,isnull(dirCliente.geneCiudad,'') 
                    ,isnull(dirCliente.geneMunicipio,'') 
                    ,isnull(dirCliente.geneEstadoNombre,'') 
                    ,isnull(dirCliente.geneCP,'') 
                    ,isnull(sucursalTraspaso.Id,0) 
                    ,isnull(sucursalTraspaso.Clave,0) 
                    ,isnull(sucursalTraspaso.Nombre,'') --30
                    ,v2.FechaEmision 
                    ,isnull(v2.Serie,'') 
                    ,v2.Folio 
                    ,vd2.Id 
                    ,vd2.Cantidad1 
                    ,isnull(vd2.CantidadEntregada,0) 
                    ,isnull(um1.id,0) 
                    ,isnull(um1.clave,0) 
                    ,isnull(um1.nombre,'') 
                    ,isnull(um2.id,0) --40
                    ,isnull(um2.clave,0) 
                    ,isnull(um2.nombre,'') 
                    ,vd2.idArticulo
                    ,articulo.Clave 
                    ,articulo.Nombre 
                    ,articulo.ValorConversion1 
                    ,articulo.ValorConversion2 
                    ,articulo.ValorConversion3 
                    ,articulo.ValorConversion4 
                    ,articulo.OpcionConversion1 		--50
                    ,isnull(umc1.Id,0) 
                    ,isnull(umc1.Clave,0) 
                    ,isnull(umc1.Nombre,'') 
                    ,isnull(umc2.Id,0) 
                    ,isnull(umc2.Clave,0) 
                    ,isnull(umc2.Nombre,'') 
                    ,isnull(umc3.Id,0) 
                    ,isnull(umc3.Clave,0) 
                    ,isnull(umc3.Nombre,'') 
                    ,isnull(umc4.Id,0) --60
                    ,isnull(umc4.Clave,0) 
                    ,isnull(umc4.Nombre,'') 
                    ,isnull(v2.EntregarPorNuestraCuenta,0)
                    ,tdv.clave
                    ,isnull(v2.esRefacturacionCargaEntrega,0)--65

                    ,isnull(v2.cadenaDistanciaRuta,'')--66
                    ,isnull(v2.distanciaRuta,0)--67
                    ,isnull(v2.cadenaDuracionRuta,'')--68
                    ,isnull(v2.duracionRuta,0)--69
                    ,isnull(dirFacturacion.id,0) --70
                    ,isnull(dirFacturacion.geneCalle,'') 
                    ,isnull(dirFacturacion.geneNumeroExterior,'') 
                    ,isnull(dirFacturacion.geneNumeroInterior,'') 
                    ,isnull(dirFacturacion.geneColonia,'') 
                    ,isnull(dirFacturacion.geneCiudad,'') 
                    ,isnull(dirFacturacion.geneMunicipio,'') 
                    ,isnull(dirFacturacion.geneEstadoNombre,'') 
                    ,isnull(dirFacturacion.geneCP,'') --78
                    ,isnull(dirFacturacion.nombre,'') --79
                    ,isnull(tcv.nombre,'')--80
                    ,isnull(v2.serieDocumentoCopia,'')--81
                    ,isnull(v2.folioDocumentoCopia,0)--82
                    ,isnull(v2.desdeEcommerce,0)--83                    
					,isnull(v2.textoComentario,'')--84
					,ISNULL(vd2.otrasConversiones,'')--85
	                ,ISNULL(v2.serieDocumentoCopia,'')
					,ISNULL(v2.folioDocumentoCopia,0)
					,ISNULL(v2.totalTKL,0)

                    From tblDocumentosVentasEmitidos v2 WITH(NOLOCK)
                inner join tblTiposComprobantesVentas tcv WITH(NOLOCK) on tcv.id = v2.idDocumentoVenta
                inner join tblTiposDocumentos tdv WITH(NOLOCK) on tdv.id = tcv.idComprobanteTipo
		            inner join tblDocumentosVentasEmitidosDetalle vd2 WITH(NOLOCK) on v2.id = vd2.idDocumentoVentaEmitido
		            left join tblUnidadesMedida um1 WITH(NOLOCK) on um1.id = vd2.idUnidadMedida1
		            left join tblUnidadesMedida um2 WITH(NOLOCK) on um2.id = vd2.idUnidadMedida2		
		            inner join tblArticulos articulo WITH(NOLOCK) on articulo.id = vd2.idArticulo
		            left join tblUnidadesMedida umc1 WITH(NOLOCK) on umc1.id = articulo.idConversion1
		            left join tblUnidadesMedida umc2 WITH(NOLOCK) on umc2.id = articulo.idConversion2
		            left join tblUnidadesMedida umc3 WITH(NOLOCK) on umc3.id = articulo.idConversion3
		            left join tblUnidadesMedida umc4 WITH(NOLOCK) on umc4.id = articulo.idConversion4
                left join tblConsignadosA consignado WITH(NOLOCK) on consignado.id = v2.idConsignadoA
		            left join tblRegionesCliente regionConsignado WITH(NOLOCK) on regionConsignado.id = consignado.idRegion		
		            left join tblDirecciones dirConsignado WITH(NOLOCK) on dirConsignado.id = consignado.idDireccion
                left join tblDirecciones dirFacturacion WITH(NOLOCK) on dirFacturacion.id = v2.idDireccionFacturacion
                left join tblClientes cliente WITH(NOLOCK) on cliente.id = v2.idCliente
		            left join tblRegionesCliente regionCliente WITH(NOLOCK) on regionCliente.id = cliente.idRegion
		            left join tblDirecciones dirCliente WITH(NOLOCK) on dirCliente.id = cliente.idDireccion
                left join tblSucursales sucursalTraspaso WITH(NOLOCK) on sucursalTraspaso.id = v2.idSucursalTraspaso
                    where {0}
                    and (v2.EsVentaGlobal = 0) and isnull(v2.surtidaPorCargaEntrega,0) = 0 and isnull(v2.CopioTicket,0) = 0 and (vd2.Cantidad1 > vd2.CantidadEntregada) and vd2.CantidadEntregada >= 0
                    and (articulo.idClase = 1 or articulo.esProductoKit = 1) and v2.esRefacturacionCargaEntrega = 0
                    order by v2.FechaEmision,v2.Id,isnull(v2.Serie,''),v2.Folio,vd2.Partida ", string.IsNullOrEmpty(filtro) ? " v2.Id in (" + idsObtenidos + ") " : " v2.id = " + long.Parse(filtro)));
            List<Venta> resultadoConsulta = ObtenerVentasConsulta(resultado);
            if (recalcularAlCargar)
            {
                foreach (Venta ventaTmp in resultadoConsulta)
                {
                    Venta v = ventaTmp;
                    servicioDocumentoVenta.ActualizarEntregas(v.Id, v.TipoComprobanteVenta.Tipo.Clave);
                }
                resultado = ssbd.ObtenerDataTable(transaction, String.Format(@"
            SELECT  
                    v2.Id 
                    ,isnull(consignado.Id,0) 
                    ,isnull(consignado.Nombre,'') 
                    ,isnull(regionConsignado.id,0) 
                    ,isnull(regionConsignado.nombre,'') 
                    ,isnull(consignado.idDireccion,0) 
                    ,isnull(dirConsignado.geneCalle,'') 
                    ,isnull(dirConsignado.geneNumeroExterior,'') 
                    ,isnull(dirConsignado.geneNumeroInterior,'') 
                    ,isnull(dirConsignado.geneColonia,'') 
                    ,isnull(dirConsignado.geneCiudad,'') --10
                    ,isnull(dirConsignado.geneMunicipio,'') 
                    ,isnull(dirConsignado.geneEstadoNombre,'') 
                    ,isnull(dirConsignado.geneCP,'') 
                    ,isnull(cliente.Id,0) 
                    ,isnull(cliente.Clave,0) 
                    ,isnull(cliente.Nombre,'') 
                    ,isnull(regionCliente.id,0) 
                    ,isnull(regionCliente.nombre,'') 
                    ,isnull(dirCliente.id,0) 
                    ,isnull(dirCliente.geneCalle,'') --20
                    ,isnull(dirCliente.geneNumeroExterior,'') 
                    ,isnull(dirCliente.geneNumeroInterior,'') 
                    ,isnull(dirCliente.geneColonia,'') 
                    ,isnull(dirCliente.geneCiudad,'') 
                    ,isnull(dirCliente.geneMunicipio,'') 
                    ,isnull(dirCliente.geneEstadoNombre,'') 
                    ,isnull(dirCliente.geneCP,'') 
                    ,isnull(sucursalTraspaso.Id,0) 
                    ,isnull(sucursalTraspaso.Clave,0) 
                    ,isnull(sucursalTraspaso.Nombre,'') --30
                    ,v2.FechaEmision 
                    ,isnull(v2.Serie,'') 
                    ,v2.Folio 
                    ,vd2.Id 
                    ,vd2.Cantidad1 
                    ,isnull(vd2.CantidadEntregada,0) 
                    ,isnull(um1.id,0) 
                    ,isnull(um1.clave,0) 
                    ,isnull(um1.nombre,'') 
                    ,isnull(um2.id,0) --40
                    ,isnull(um2.clave,0) 
                    ,isnull(um2.nombre,'') 
                    ,vd2.idArticulo
                    ,articulo.Clave 
                    ,articulo.Nombre 
                    ,articulo.ValorConversion1 
                    ,articulo.ValorConversion2 
                    ,articulo.ValorConversion3 
                    ,articulo.ValorConversion4 
                    ,articulo.OpcionConversion1 		--50
                    ,isnull(umc1.Id,0) 
                    ,isnull(umc1.Clave,0) 
                    ,isnull(umc1.Nombre,'') 
                    ,isnull(umc2.Id,0) 
                    ,isnull(umc2.Clave,0) 
                    ,isnull(umc2.Nombre,'') 
                    ,isnull(umc3.Id,0) 
                    ,isnull(umc3.Clave,0) 
                    ,isnull(umc3.Nombre,'') 
                    ,isnull(umc4.Id,0) --60
                    ,isnull(umc4.Clave,0) 
                    ,isnull(umc4.Nombre,'') 
                    ,isnull(v2.EntregarPorNuestraCuenta,0)
                    ,tdv.clave
                    ,isnull(v2.esRefacturacionCargaEntrega,0)--65

                    ,isnull(v2.cadenaDistanciaRuta,'')--66
                    ,isnull(v2.distanciaRuta,0)--67
                    ,isnull(v2.cadenaDuracionRuta,'')--68
                    ,isnull(v2.duracionRuta,0)--69
                    ,isnull(dirFacturacion.id,0) --70
                    ,isnull(dirFacturacion.geneCalle,'') 
                    ,isnull(dirFacturacion.geneNumeroExterior,'') 
                    ,isnull(dirFacturacion.geneNumeroInterior,'') 
                    ,isnull(dirFacturacion.geneColonia,'') 
                    ,isnull(dirFacturacion.geneCiudad,'') 
                    ,isnull(dirFacturacion.geneMunicipio,'') 
                    ,isnull(dirFacturacion.geneEstadoNombre,'') 
                    ,isnull(dirFacturacion.geneCP,'') --78
                    ,isnull(dirFacturacion.nombre,'') --79
                    ,isnull(tcv.nombre,'')--80
                    ,isnull(v2.serieDocumentoCopia,'')--81
                    ,isnull(v2.folioDocumentoCopia,0)--82
                    ,isnull(v2.desdeEcommerce,0)--83                    
					,isnull(v2.textoComentario,'')--84
					,ISNULL(vd2.otrasConversiones,'')--85
	                ,ISNULL(v2.serieDocumentoCopia,'')
					,ISNULL(v2.folioDocumentoCopia,0)
					,ISNULL(v2.totalTKL,0)

                    From tblDocumentosVentasEmitidos v2 WITH(NOLOCK)
                inner join tblTiposComprobantesVentas tcv WITH(NOLOCK) on tcv.id = v2.idDocumentoVenta
                inner join tblTiposDocumentos tdv WITH(NOLOCK) on tdv.id = tcv.idComprobanteTipo
		            inner join tblDocumentosVentasEmitidosDetalle vd2 WITH(NOLOCK) on v2.id = vd2.idDocumentoVentaEmitido
		            left join tblUnidadesMedida um1 WITH(NOLOCK) on um1.id = vd2.idUnidadMedida1
		            left join tblUnidadesMedida um2 WITH(NOLOCK) on um2.id = vd2.idUnidadMedida2		
		            inner join tblArticulos articulo WITH(NOLOCK) on articulo.id = vd2.idArticulo
		            left join tblUnidadesMedida umc1 WITH(NOLOCK) on umc1.id = articulo.idConversion1
		            left join tblUnidadesMedida umc2 WITH(NOLOCK) on umc2.id = articulo.idConversion2
		            left join tblUnidadesMedida umc3 WITH(NOLOCK) on umc3.id = articulo.idConversion3
		            left join tblUnidadesMedida umc4 WITH(NOLOCK) on umc4.id = articulo.idConversion4
                left join tblConsignadosA consignado WITH(NOLOCK) on consignado.id = v2.idConsignadoA
		            left join tblRegionesCliente regionConsignado WITH(NOLOCK) on regionConsignado.id = consignado.idRegion		
		            left join tblDirecciones dirConsignado WITH(NOLOCK) on dirConsignado.id = consignado.idDireccion
                left join tblDirecciones dirFacturacion WITH(NOLOCK) on dirFacturacion.id = v2.idDireccionFacturacion
                left join tblClientes cliente WITH(NOLOCK) on cliente.id = v2.idCliente
		            left join tblRegionesCliente regionCliente WITH(NOLOCK) on regionCliente.id = cliente.idRegion
		            left join tblDirecciones dirCliente WITH(NOLOCK) on dirCliente.id = cliente.idDireccion
                left join tblSucursales sucursalTraspaso WITH(NOLOCK) on sucursalTraspaso.id = v2.idSucursalTraspaso
                    where {0}
                    and (v2.EsVentaGlobal = 0) and isnull(v2.surtidaPorCargaEntrega,0) = 0 and isnull(v2.CopioTicket,0) = 0 and (vd2.Cantidad1 > vd2.CantidadEntregada) and vd2.CantidadEntregada >= 0
                    and (articulo.idClase = 1 or articulo.esProductoKit = 1) and v2.esRefacturacionCargaEntrega = 0
                    order by v2.FechaEmision,v2.Id,isnull(v2.Serie,''),v2.Folio,vd2.Partida ", string.IsNullOrEmpty(filtro) ? " v2.Id in (" + idsObtenidos + ") " : " v2.id = " + long.Parse(filtro)));
                resultadoConsulta = ObtenerVentasConsulta(resultado);
            }
            foreach (Venta ventaTmp in resultadoConsulta)
            {
                Venta v = ventaTmp;
                CargaEntrega item = _DAO.ObtenerCargaEntrega(v, unidadMedida,false);
                listaRetorno.Add(item);
            }

            return listaRetorno;
        }

        public List<CargaEntrega> ObtenerSolicitudesDePedido(string ids, int idEmpresa, int idSucursal, int entregarPorNuestraCuenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ssbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosVenta servicioDocumentoVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            List<CargaEntrega> listaRetorno = new List<CargaEntrega>();
            CargaEntrega retorno = new CargaEntrega();
            Usuario usuario = new Usuario();
            string tiposSerieFolio = "and tct.Clave in({24}) ";
            string categoriasExcluir = "";
            bool recalcularAlCargar = false;
            UnidadMedida unidadMedida = new UnidadMedida();
            //validar desde configuracion carga entrega las CATEGORIAS A EXCLUIR y UNIDAD MEDIDA CON LA QUE SE DEBE DE ENTREGAR
            DataTable resultado = ssbd.ObtenerDataTable(transaction, String.Format(@"select cce.tiposComprobantes,cce.categoriasExcluir,cce.recalcularAlCargar,um.id,um.clave ,um.nombre
                                                        from tblConfiguracionCargaEntrega cce with(nolock) 
                                                        left join tblUnidadesMedida as um with(nolock) on um.id  = cce.idUnidadMedida
                                                        where idEmpresa = {0} and idSucursal = {1} and tipo =  {2}", idEmpresa, idSucursal, sm.idUsuario));
            if (resultado.Rows.Count > 0)
            {
                if (resultado.Rows[0][1] != System.DBNull.Value) if (!String.IsNullOrEmpty(resultado.Rows[0][1].ToString()))
                    {
                        categoriasExcluir = String.Format(@"and cat.Clave not in ({0}) ", resultado.Rows[0][1].ToString());
                    }
                if (resultado.Rows[0][2] != System.DBNull.Value) recalcularAlCargar = (bool)resultado.Rows[0][2];
                if (resultado.Rows[0][3] != System.DBNull.Value)
                {
                    unidadMedida.Id = (int)resultado.Rows[0][3];
                    unidadMedida.Clave = (int)resultado.Rows[0][4];
                    unidadMedida.Nombre = resultado.Rows[0][5].ToString();
                }


            }
            string idsObtenidos = String.Format(@"
                                  select 
                                  distinct v.id
                                  from tblDocumentosVentasEmitidos v WITH(NOLOCK)
                                  inner join tblDocumentosVentasEmitidosDetalle vd WITH(NOLOCK) on v.id = vd.idDocumentoVentaEmitido 
                                  inner join tblArticulos art WITH(NOLOCK) on art.id = vd.idArticulo
                                  inner join tblCategoriasArticulos cat WITH(NOLOCK) on cat.id = art.idCategoria
                                  inner join tblTiposComprobantesVentas tcv WITH(NOLOCK) on tcv.id = v.idDocumentoVenta
                                  inner join tblTiposDocumentos as tct with (NOLOCK) on tct.id  = tcv.idComprobanteTipo
                                  where 1 = 1 
                                  and vd.Cantidad1 <> vd.CantidadEntregada 
                                  and v.FechaCancelacion is null 
                                  and v.idEmpresa = {0} 
                                  and v.idSucursalTraspaso = {1}
                                  --and isnull(v.entregarPorNuestraCuenta,0) = {2}
                                  --and (v.EsResguardo is null or v.EsResguardo = 0)
                                  {3}
                                  {4}
                                  {5}
                                  {6}",
                                  idEmpresa,idSucursal, entregarPorNuestraCuenta.ToString(), tiposSerieFolio, categoriasExcluir, !string.IsNullOrEmpty(ids) ? "and v.id not in (" + Regex.Replace(ids, @"[^0-9,\-]", "") + ") " : "",
                                  "and 0 = (select comprobanteId from tblCargaEntrega ce WITH(NOLOCK) inner join tblCargaVehiculo cv WITH(NOLOCK) on ce.idCargaVehiculo = cv.id where cv.estado = 1) " );


            
            resultado = ssbd.ObtenerDataTable(transaction, String.Format(@"
            SELECT  
                    v2.Id 
                    ,isnull(consignado.Id,0) 
                    ,isnull(consignado.Nombre,'') 
                    ,isnull(regionConsignado.id,0) 
                    ,isnull(regionConsignado.nombre,'') 
                    ,isnull(consignado.idDireccion,0) 
                    ,isnull(dirConsignado.geneCalle,'') 
                    ,isnull(dirConsignado.geneNumeroExterior,'') 
                    ,isnull(dirConsignado.geneNumeroInterior,'') 
                    ,isnull(dirConsignado.geneColonia,'') 
                    ,isnull(dirConsignado.geneCiudad,'') 
                    ,isnull(dirConsignado.geneMunicipio,'') 
                    ,isnull(dirConsignado.geneEstadoNombre,'') 
                    ,isnull(dirConsignado.geneCP,'') 
                    ,isnull(cliente.Id,0) 
                    ,isnull(cliente.Clave,0) 
                    ,isnull(cliente.Nombre,'') 
                    ,isnull(regionCliente.id,0) 
                    ,isnull(regionCliente.nombre,'') 
                    ,isnull(dirCliente.id,0) 
                    ,isnull(dirCliente.geneCalle,'') 
                    ,isnull(dirCliente.geneNumeroExterior,'') 
                    ,isnull(dirCliente.geneNumeroInterior,'') 
                    ,isnull(dirCliente.geneColonia,'') 
                    ,isnull(dirCliente.geneCiudad,'') 
                    ,isnull(dirCliente.geneMunicipio,'') 
                    ,isnull(dirCliente.geneEstadoNombre,'') 
                    ,isnull(dirCliente.geneCP,'') 
                    ,isnull(sucursalTraspaso.Id,0) 
                    ,isnull(sucursalTraspaso.Clave,0) 
                    ,isnull(sucursalTraspaso.Nombre,'') 
                    ,v2.FechaEmision 
                    ,isnull(v2.Serie,'') 
                    ,v2.Folio 
                    ,vd2.Id 
                    ,vd2.Cantidad1 
                    ,isnull(vd2.CantidadEntregada,0) 
                    ,isnull(um1.id,0) 
                    ,isnull(um1.clave,0) 
                    ,isnull(um1.nombre,'') 
                    ,isnull(um2.id,0) 
                    ,isnull(um2.clave,0) 
                    ,isnull(um2.nombre,'') 
                    ,vd2.idArticulo
                    ,articulo.Clave 
                    ,articulo.Nombre 
                    ,articulo.ValorConversion1 
                    ,articulo.ValorConversion2 
                    ,articulo.ValorConversion3 
                    ,articulo.ValorConversion4 
                    ,articulo.OpcionConversion1 		
                    ,isnull(umc1.Id,0) 
                    ,isnull(umc1.Clave,0) 
                    ,isnull(umc1.Nombre,'') 
                    ,isnull(umc2.Id,0) 
                    ,isnull(umc2.Clave,0) 
                    ,isnull(umc2.Nombre,'') 
                    ,isnull(umc3.Id,0) 
                    ,isnull(umc3.Clave,0) 
                    ,isnull(umc3.Nombre,'') 
                    ,isnull(umc4.Id,0) 
                    ,isnull(umc4.Clave,0) 
                    ,isnull(umc4.Nombre,'') 
                    ,isnull(v2.EntregarPorNuestraCuenta,0)
                    ,tdv.clave
                    From tblDocumentosVentasEmitidos v2 WITH(NOLOCK)
                inner join tblTiposComprobantesVentas tcv WITH(NOLOCK) on tcv.id = v2.idDocumentoVenta
                inner join tblTiposDocumentos tdv WITH(NOLOCK) on tdv.id = tcv.idComprobanteTipo
		            inner join tblDocumentosVentasEmitidosDetalle vd2 WITH(NOLOCK) on v2.id = vd2.idDocumentoVentaEmitido
		            left join tblUnidadesMedida um1 WITH(NOLOCK) on um1.id = vd2.idUnidadMedida1
		            left join tblUnidadesMedida um2 WITH(NOLOCK) on um2.id = vd2.idUnidadMedida2		
		            inner join tblArticulos articulo WITH(NOLOCK) on articulo.id = vd2.idArticulo
		            left join tblUnidadesMedida umc1 WITH(NOLOCK) on umc1.id = articulo.idConversion1
		            left join tblUnidadesMedida umc2 WITH(NOLOCK) on umc2.id = articulo.idConversion2
		            left join tblUnidadesMedida umc3 WITH(NOLOCK) on umc3.id = articulo.idConversion3
		            left join tblUnidadesMedida umc4 WITH(NOLOCK) on umc4.id = articulo.idConversion4
                left join tblConsignadosA consignado WITH(NOLOCK) on consignado.id = v2.idConsignadoA
		            left join tblRegionesCliente regionConsignado WITH(NOLOCK) on regionConsignado.id = consignado.idRegion		
		            left join tblDirecciones dirConsignado WITH(NOLOCK) on dirConsignado.id = consignado.idDireccion
                left join tblClientes cliente WITH(NOLOCK) on cliente.id = v2.idCliente
		            left join tblRegionesCliente regionCliente WITH(NOLOCK) on regionCliente.id = cliente.idRegion
		            left join tblDirecciones dirCliente WITH(NOLOCK) on dirCliente.id = cliente.idDireccion
                left join tblSucursales sucursalTraspaso WITH(NOLOCK) on sucursalTraspaso.id = v2.idSucursalTraspaso
                inner join tblTiposDocumentos as tct with (NOLOCK) on tct.id = tcv.idComprobanteTipo
                where convert (varchar,v2.fechaEmision,112) >'20171001'
                and v2.idSucursal!={0}
				        and v2.idSucursalTraspaso = {0}
				        and v2.FechaCancelacion is null 
				        and tct.Clave in(24) 

                and 0 = (select count(v3.id) from tblDocumentosVentasEmitidos as v3 
                         inner join tblTiposComprobantesVentas tcv3 WITH(NOLOCK) on tcv3.id = v3.idDocumentoVenta
                         inner join tblTiposDocumentos tdv3 WITH(NOLOCK) on tdv3.id = tcv3.idComprobanteTipo
						                   and v3.serieDocumentoCopia = v2.serie 
						                   and v3.folioDocumentoCopia = v2.folio
						                   and v3.idTipoComprobanteCopia = v2.idDocumentoVenta
						                   and tdv3.clave = 23)

                order by v2.FechaEmision, v2.Id, isnull(v2.Serie,''), v2.Folio, vd2.Partida ", idSucursal));
            List<Venta> resultadoConsulta = ObtenerVentasConsulta(resultado);
            if (recalcularAlCargar)
            {
                foreach (Venta ventaTmp in resultadoConsulta)
                {
                    Venta v = ventaTmp;
                    servicioDocumentoVenta.ActualizarEntregas(v.Id, v.TipoComprobanteVenta.Tipo.Clave);
                }
            }
            resultado = ssbd.ObtenerDataTable(transaction, String.Format(@"
            SELECT  
                    v2.Id 
                    ,isnull(consignado.Id,0) 
                    ,isnull(consignado.Nombre,'') 
                    ,isnull(regionConsignado.id,0) 
                    ,isnull(regionConsignado.nombre,'') 
                    ,isnull(consignado.idDireccion,0) 
                    ,isnull(dirConsignado.geneCalle,'') 
                    ,isnull(dirConsignado.geneNumeroExterior,'') 
                    ,isnull(dirConsignado.geneNumeroInterior,'') 
                    ,isnull(dirConsignado.geneColonia,'') 
                    ,isnull(dirConsignado.geneCiudad,'') 
                    ,isnull(dirConsignado.geneMunicipio,'') 
                    ,isnull(dirConsignado.geneEstadoNombre,'') 
                    ,isnull(dirConsignado.geneCP,'') 
                    ,isnull(cliente.Id,0) 
                    ,isnull(cliente.Clave,0) 
                    ,isnull(cliente.Nombre,'') 
                    ,isnull(regionCliente.id,0) 
                    ,isnull(regionCliente.nombre,'') 
                    ,isnull(dirCliente.id,0) 
                    ,isnull(dirCliente.geneCalle,'') 
                    ,isnull(dirCliente.geneNumeroExterior,'') 
                    ,isnull(dirCliente.geneNumeroInterior,'') 
                    ,isnull(dirCliente.geneColonia,'') 
                    ,isnull(dirCliente.geneCiudad,'') 
                    ,isnull(dirCliente.geneMunicipio,'') 
                    ,isnull(dirCliente.geneEstadoNombre,'') 
                    ,isnull(dirCliente.geneCP,'') 
                    ,isnull(sucursalTraspaso.Id,0) 
                    ,isnull(sucursalTraspaso.Clave,0) 
                    ,isnull(sucursalTraspaso.Nombre,'') 
                    ,v2.FechaEmision 
                    ,isnull(v2.Serie,'') 
                    ,v2.Folio 
                    ,vd2.Id 
                    ,vd2.Cantidad1 
                    ,isnull(vd2.CantidadEntregada,0) 
                    ,isnull(um1.id,0) 
                    ,isnull(um1.clave,0) 
                    ,isnull(um1.nombre,'') 
                    ,isnull(um2.id,0) 
                    ,isnull(um2.clave,0) 
                    ,isnull(um2.nombre,'') 
                    ,vd2.idArticulo
                    ,articulo.Clave 
                    ,articulo.Nombre 
                    ,articulo.ValorConversion1 
                    ,articulo.ValorConversion2 
                    ,articulo.ValorConversion3 
                    ,articulo.ValorConversion4 
                    ,articulo.OpcionConversion1 		
                    ,isnull(umc1.Id,0) 
                    ,isnull(umc1.Clave,0) 
                    ,isnull(umc1.Nombre,'') 
                    ,isnull(umc2.Id,0) 
                    ,isnull(umc2.Clave,0) 
                    ,isnull(umc2.Nombre,'') 
                    ,isnull(umc3.Id,0) 
                    ,isnull(umc3.Clave,0) 
                    ,isnull(umc3.Nombre,'') 
                    ,isnull(umc4.Id,0) 
                    ,isnull(umc4.Clave,0) 
                    ,isnull(umc4.Nombre,'') 
                    ,isnull(v2.EntregarPorNuestraCuenta,0)
                    ,tdv.clave
                    From tblDocumentosVentasEmitidos v2 WITH(NOLOCK)
                inner join tblTiposComprobantesVentas tcv WITH(NOLOCK) on tcv.id = v2.idDocumentoVenta
                inner join tblTiposDocumentos tdv WITH(NOLOCK) on tdv.id = tcv.idComprobanteTipo
		            inner join tblDocumentosVentasEmitidosDetalle vd2 WITH(NOLOCK) on v2.id = vd2.idDocumentoVentaEmitido
		            left join tblUnidadesMedida um1 WITH(NOLOCK) on um1.id = vd2.idUnidadMedida1
		            left join tblUnidadesMedida um2 WITH(NOLOCK) on um2.id = vd2.idUnidadMedida2		
		            inner join tblArticulos articulo WITH(NOLOCK) on articulo.id = vd2.idArticulo
		            left join tblUnidadesMedida umc1 WITH(NOLOCK) on umc1.id = articulo.idConversion1
		            left join tblUnidadesMedida umc2 WITH(NOLOCK) on umc2.id = articulo.idConversion2
		            left join tblUnidadesMedida umc3 WITH(NOLOCK) on umc3.id = articulo.idConversion3
		            left join tblUnidadesMedida umc4 WITH(NOLOCK) on umc4.id = articulo.idConversion4
                left join tblConsignadosA consignado WITH(NOLOCK) on consignado.id = v2.idConsignadoA
		            left join tblRegionesCliente regionConsignado WITH(NOLOCK) on regionConsignado.id = consignado.idRegion		
		            left join tblDirecciones dirConsignado WITH(NOLOCK) on dirConsignado.id = consignado.idDireccion
                left join tblClientes cliente WITH(NOLOCK) on cliente.id = v2.idCliente
		            left join tblRegionesCliente regionCliente WITH(NOLOCK) on regionCliente.id = cliente.idRegion
		            left join tblDirecciones dirCliente WITH(NOLOCK) on dirCliente.id = cliente.idDireccion
                left join tblSucursales sucursalTraspaso WITH(NOLOCK) on sucursalTraspaso.id = v2.idSucursalTraspaso
                inner join tblTiposDocumentos as tct with (NOLOCK) on tct.id = tcv.idComprobanteTipo
                where convert (varchar,v2.fechaEmision,112) >'20171001'
                and v2.idSucursal!={0}
				        and v2.idSucursalTraspaso = {0}
				        and v2.FechaCancelacion is null 
				        and tct.Clave in(24) 

                and 0 = (select count(v3.id) from tblDocumentosVentasEmitidos as v3 
                         inner join tblTiposComprobantesVentas tcv3 WITH(NOLOCK) on tcv3.id = v3.idDocumentoVenta
                         inner join tblTiposDocumentos tdv3 WITH(NOLOCK) on tdv3.id = tcv3.idComprobanteTipo
						                   and v3.serieDocumentoCopia = v2.serie 
						                   and v3.folioDocumentoCopia = v2.folio
						                   and v3.idTipoComprobanteCopia = v2.idDocumentoVenta
						                   and tdv3.clave = 23)

                order by v2.FechaEmision, v2.Id, isnull(v2.Serie,''), v2.Folio, vd2.Partida ", idSucursal));
            resultadoConsulta = ObtenerVentasConsulta(resultado);
            foreach (Venta ventaTmp in resultadoConsulta)
            {
                Venta v = ventaTmp;
                CargaEntrega item = _DAO.ObtenerCargaEntrega(v, unidadMedida, false);
                listaRetorno.Add(item);
            }

            return listaRetorno;
        }

        private List<H.Venta> ObtenerVentasConsulta(DataTable resultadoConsulta)
        {  
            H.Venta ventaActiva = new H.Venta();
            List<H.Venta> retorno = new List<H.Venta>();
            foreach (DataRow review in resultadoConsulta.Rows)
            {
                if (ventaActiva.Id != Convert.ToInt64(review[0].ToString()))
                {
                    if (ventaActiva.Id > 0)
                    {
                        retorno.Add(ventaActiva);
                        ventaActiva = new H.Venta();
                    }
                    ventaActiva.Id = Convert.ToInt64(review[0].ToString());
                    if (Convert.ToInt32(review[70].ToString()) > 0)
                    {
                        ventaActiva.DireccionFacturacion = new H.Direccion()
                        {
                            Id = Convert.ToInt32(review[70].ToString()),
                            Calle = review[71].ToString(),
                            NumeroExterior = review[72].ToString(),
                            NumeroInterior = review[73].ToString(),
                            Colonia = review[74].ToString(),
                            Ciudad = review[75].ToString(),
                            Municipio = review[76].ToString(),
                            EstadoNombre = review[77].ToString(),
                            CodigoPostal = review[78].ToString()
                        };
                    }
                    if (Convert.ToInt32(review[1].ToString()) > 0)
                    {
                        ventaActiva.ConsignadoA = new H.ConsignadoA()
                        {
                            Id = Convert.ToInt32(review[1].ToString()),
                            Nombre = review[2].ToString()
                        };
                        if (Convert.ToInt32(review[3].ToString()) > 0)
                        {
                            ventaActiva.ConsignadoA.Region = new H.Region()
                            {
                                Id = Convert.ToInt32(review[3].ToString()),
                                Nombre = review[4].ToString()
                            };
                        }
                        if (Convert.ToInt32(review[5].ToString()) > 0)
                        {
                            ventaActiva.ConsignadoA.Direccion = new H.Direccion()
                            {
                                Id = Convert.ToInt32(review[5].ToString()),
                                Calle = review[6].ToString(),
                                NumeroExterior = review[7].ToString(),
                                NumeroInterior = review[8].ToString(),
                                Colonia = review[9].ToString(),
                                Ciudad = review[10].ToString(),
                                Municipio = review[11].ToString(),
                                EstadoNombre = review[12].ToString(),
                                CodigoPostal = review[13].ToString()
                            };
                        }
                    }
                    if (Convert.ToInt32(review[14].ToString()) > 0)
                    {
                        ventaActiva.Cliente = new H.ClienteDTO()
                        {
                            Id = Convert.ToInt32(review[14].ToString()),
                            Clave = Convert.ToInt32(review[15].ToString()),
                            Nombre = !string.IsNullOrEmpty(review[79].ToString()) ? review[79].ToString() : review[16].ToString()

                        };
                        if (Convert.ToInt32(review[17].ToString()) > 0)
                        {
                            ventaActiva.Cliente.Region = new H.Region()
                            {
                                Id = Convert.ToInt32(review[17].ToString()),
                                Nombre = review[18].ToString()
                            };
                        }
                        if (Convert.ToInt32(review[19].ToString()) > 0)
                        {
                            ventaActiva.Cliente.Direccion = new H.Direccion()
                            {
                                Id = Convert.ToInt32(review[19].ToString()),
                                Calle = review[20].ToString(),
                                NumeroExterior = review[21].ToString(),
                                NumeroInterior = review[22].ToString(),
                                Colonia = review[23].ToString(),
                                Ciudad = review[24].ToString(),
                                Municipio = review[25].ToString(),
                                EstadoNombre = review[26].ToString(),
                                CodigoPostal = review[27].ToString()
                            };
                        }
                    }
                    if (Convert.ToInt32(review[28].ToString()) > 0)
                    {
                        ventaActiva.SucursalTraspaso = new H.SucursalDTO()
                        {
                            Id = Convert.ToInt32(review[28].ToString()),
                            Clave = Convert.ToInt32(review[29].ToString()),
                            Nombre = review[30].ToString()
                        };
                    }
                    if (review.ItemArray.Length > 65)
                    {
                        ventaActiva.EsRefacturacionCargaEntrega = (bool)review[65];
                    }
                    ventaActiva.FechaEmision = Convert.ToDateTime(review[31].ToString());
                    ventaActiva.Serie = review[32].ToString();
                    ventaActiva.Folio = (long)Convert.ToInt32(review[33].ToString());
                    ventaActiva.SerieDocumentoCopia = review[86].ToString();
                    ventaActiva.FolioDocumentoCopia = (long)Convert.ToInt32(review[87].ToString()); 
                }
                H.VentaDetalle itemDetalle = new VentaDetalle()
                {
                    Id = Convert.ToInt64(review[34].ToString())
                };
                itemDetalle.Cantidad1 = Convert.ToDecimal(review[35].ToString());
                itemDetalle.CantidadEntregada = Convert.ToDecimal(review[36].ToString());
                itemDetalle.OtrasConversiones = review[85].ToString();
                if (Convert.ToInt32(review[37].ToString()) > 0)
                {
                    itemDetalle.UnidadMedida1 = new H.UnidadMedida()
                    {
                        Id = Convert.ToInt32(review[37].ToString()),
                        Clave = Convert.ToInt32(review[38].ToString()),
                        Nombre = review[39].ToString()
                    };
                }
                if (Convert.ToInt32(review[40].ToString()) > 0)
                {
                    itemDetalle.UnidadMedida2 = new H.UnidadMedida()
                    {
                        Id = Convert.ToInt32(review[40].ToString()),
                        Clave = Convert.ToInt32(review[41].ToString()),
                        Nombre = review[42].ToString()
                    };
                }
                if (Convert.ToInt64(review[43].ToString()) > 0)
                {
                    itemDetalle.Articulo = new H.ArticuloDTO()
                    {
                        Id = Convert.ToInt64(review[43].ToString()),
                        Clave = review[44].ToString(),
                        Nombre = review[45].ToString(),
                        ValorConversion1 = string.IsNullOrEmpty(review[46].ToString()) ? 0 : Convert.ToDecimal(review[46].ToString()),
                        ValorConversion2 = string.IsNullOrEmpty(review[47].ToString()) ? 0 : Convert.ToDecimal(review[47].ToString()),
                        ValorConversion3 = string.IsNullOrEmpty(review[48].ToString()) ? 0 : Convert.ToDecimal(review[48].ToString()),
                        ValorConversion4 = string.IsNullOrEmpty(review[49].ToString()) ? 0 : Convert.ToDecimal(review[49].ToString()),
                        OpcionConversion1 = !string.IsNullOrEmpty(review[50].ToString()) ? Convert.ToBoolean(review[50].ToString()) : false
                    };
                    if (Convert.ToInt32(review[51].ToString()) > 0)
                    {
                        itemDetalle.Articulo.Conversion1 = new H.UnidadMedida()
                        {
                            Id = Convert.ToInt32(review[51].ToString()),
                            Clave = Convert.ToInt32(review[52].ToString()),
                            Nombre = review[53].ToString()
                        };
                    }
                    if (Convert.ToInt32(review[54].ToString()) > 0)
                    {
                        itemDetalle.Articulo.Conversion2 = new H.UnidadMedida()
                        {
                            Id = Convert.ToInt32(review[54].ToString()),
                            Clave = Convert.ToInt32(review[55].ToString()),
                            Nombre = review[56].ToString()
                        };
                    }
                    if (Convert.ToInt32(review[57].ToString()) > 0)
                    {
                        itemDetalle.Articulo.Conversion3 = new H.UnidadMedida()
                        {
                            Id = Convert.ToInt32(review[57].ToString()),
                            Clave = Convert.ToInt32(review[58].ToString()),
                            Nombre = review[59].ToString()
                        };
                    }
                    if (Convert.ToInt32(review[60].ToString()) > 0)
                    {
                        itemDetalle.Articulo.Conversion4 = new H.UnidadMedida()
                        {
                            Id = Convert.ToInt32(review[60].ToString()),
                            Clave = Convert.ToInt32(review[61].ToString()),
                            Nombre = review[62].ToString()
                        };
                    }
                }
                ventaActiva.EntregarPorNuestraCuenta = Convert.ToBoolean(review[63].ToString());
                ventaActiva.TipoComprobanteVenta = new H.TipoComprobanteVenta()
                {
                    Tipo = new H.TipoDocumento() { Clave = int.Parse(review[64].ToString()) },
                    Nombre = review[80].ToString()
                };
                if (ventaActiva.Detalle == null) ventaActiva.Detalle = new List<H.VentaDetalle>();

                ventaActiva.CadenaDistanciaRuta = review[66].ToString();
                ventaActiva.DistanciaRuta = Convert.ToInt32(review[67].ToString());
                ventaActiva.CadenaDuracionRuta = review[68].ToString();
                ventaActiva.DuracionRuta = Convert.ToInt32(review[69].ToString());
                ventaActiva.SerieDocumentoCopia = review[81].ToString();
                ventaActiva.FolioDocumentoCopia = long.Parse(review[82].ToString());
                ventaActiva.DesdeEcommerce = (bool)review[83];

                ventaActiva.Detalle.Add(itemDetalle);
                ventaActiva.TextoComentario = review[84].ToString();
                ventaActiva.TotalTKL = Convert.ToDecimal(review[88].ToString());
            }
            if (ventaActiva.Id > 0)//Ultima venta se agrega
            {
                retorno.Add(ventaActiva);
            }
            return retorno;
        }

        public CargaEntrega ObtenerCargaEntrega(Venta v)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ssbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            string abreviacion = ssbd.ExecuteScalar(transaction, "select isnull((select top 1 isnull(um.abreviacion,'') from tblConfiguracionCargaEntrega c with(nolock) inner join tblUnidadesMedida um with(nolock) on um.id = c.idUnidadMedida " +
                                                                  " where c.idEmpresa = " + v.Empresa.Id + " and c.idSucursal = " + v.Sucursal.Id + " and c.idUnidadMedida is not null),'')").ToString();
            if (!string.IsNullOrEmpty(abreviacion))
            {
                int idUnidadMedida = (int)ssbd.ExecuteScalar(transaction, "select top 1 isnull(um.id,0) from tblConfiguracionCargaEntrega c with(nolock) inner join tblUnidadesMedida um with(nolock) on um.id = c.idUnidadMedida " +
                                                                  " where c.idEmpresa = " + v.Empresa.Id + " and c.idSucursal = " + v.Sucursal.Id + " and c.idUnidadMedida is not null");
                UnidadMedida unidadMedida = new UnidadMedida()
                {
                    Abreviacion = abreviacion,
                    Id = idUnidadMedida
                };

                return _DAO.ObtenerCargaEntrega(v, unidadMedida, true);
            }
            return null;
           
        }

        public void CancelarCargaEntrega(long id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ssbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            ssbd.ExecuteNonQuery("delete tblCargaEntrega where id = " + id.ToString(), transaction);
        }

		public CargaEntrega Save(SuperADMINISTRADOR.Core.CargaEntrega entity)
		{
            return SaveSL(entity);
		}

        public CargaEntrega SaveSL(SuperADMINISTRADOR.Core.CargaEntrega entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool accesoValido = servicios.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }
            int i = 1;
            entity.Detalle = (from f in entity.Detalle where f.Cantidad > 0 select f).ToList();
            entity.FechaHora = DateTime.Now;
            entity.UsuarioAlta = new UsuarioDTO() { Id = Convert.ToInt32(sm.idUsuario) };
            foreach (CargaEntregaDetalle detalleTmp in entity.Detalle)
            {
                detalleTmp.CargaEntrega = entity;
                detalleTmp.Orden = i;
                i++;
            }
            H.CargaEntrega retorno = _DAO.Save(entity);
            return retorno;
        }

		public SuperADMINISTRADOR.Core.CargaEntrega FindById(long id)
		{
            return FindByIdSL(id);
		}

        public CargaEntrega FindByIdSL(long id)
        {
            return _DAO.FindById(id);
        }

		public IList<SuperADMINISTRADOR.Core.CargaEntrega> FindAll()
		{
            return FindAllSL();
		}

        public IList<CargaEntrega> FindAllSL()
        {
            return _DAO.FindAll();
        }

		public SuperADMINISTRADOR.Core.CargaEntrega Update(SuperADMINISTRADOR.Core.CargaEntrega entity)
		{
            return UpdateSL(entity);
		}

        public CargaEntrega UpdateSL(CargaEntrega entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool accesoValido = servicios.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }
            int i = 1;
            entity.Detalle = (from f in entity.Detalle where f.Cantidad > 0 select f).ToList();
            entity.FechaHoraCambio = DateTime.Now;
            entity.UsuarioCambio = new UsuarioDTO() { Id = Convert.ToInt32(sm.idUsuario) };
            foreach (CargaEntregaDetalle detalleTmp in entity.Detalle)
            {
                detalleTmp.CargaEntrega = entity;
                detalleTmp.Orden = i;
                i++;
            }
            H.CargaEntrega cambios = _DAO.Update(entity);
            _DAO.EliminarDetalles(cambios);

            H.CargaEntrega retorno = cambios;
            return retorno;
        }

		public void Delete(SuperADMINISTRADOR.Core.CargaEntrega entity)
		{
            DeleteSL(entity);
		}

        public void DeleteSL(SuperADMINISTRADOR.Core.CargaEntrega entity)
        {
            _DAO.MakeTransient(entity);
        }
	}
}
