using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NHibernate.Criterion;
using NHibernate;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Utils;
using System.Text;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for the inventory movements (tblMovimientosInventarios and their detail). FaltanteySurtidoDAO was
    /// written as a copy of this DAO with the entity renamed: its queries are taken back here for MovimientoInventario.
    /// </summary>
    public class MovimientoInventarioDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<MovimientoInventario, int>, SuperADMINISTRADOR.Core.DataInterfaces.IMovimientoInventarioDAO
    {
        private readonly FaltanteySurtidoDAO _faltanteySurtido;
        private readonly VentaDAO _ventas;
        public MovimientoInventarioDAO(string sf) : base(sf) { _faltanteySurtido = new FaltanteySurtidoDAO(sf); _ventas = new VentaDAO(sf); }

        public MovimientoInventario ObtenerVistaActualMes(string anio, string mes)
        {
            return new MovimientoInventario();
        }

        public IStatelessSession OpenStatelessSession() { return _sf.OpenStatelessSession(); }

        /// <summary>
        /// Obtiene los Movimientos de Inventario relacionados con un comprobante (Comprobante de Venta) 
        /// </summary>
        /// <returns>Lista de MovimientoInventario, o null si no hay resultados</returns>
        public IList<MovimientoInventario> ObtenerMovimientoInventarioPorComprobanteVenta(long idVenta)
        {
            IList resultado = null;
            string sql = "select distinct m from MovimientoInventario m inner join m.MovimientosDetalle det inner join det.ComprobanteVentaDetalle ccd where ccd.Venta.Id = " + idVenta;
            resultado = _sf.GetCurrentSession().CreateQuery(sql).List();

            if (resultado.Count > 0)
            {

                return resultado.Cast<MovimientoInventario>().ToList();
            }

            return null;
        }

        /// <summary>
        /// Obtiene la clave del MovimientoInventario relacionados con un comprobante (Comprobante de Venta) 
        /// </summary>
        /// <returns>int</returns>
        public int ObtenerIdMovimientoInventarioPorComprobanteVenta(long idVenta)
        {
            string sql = "select distinct m.id from MovimientoInventario m inner join m.MovimientosDetalle det where det.ComprobanteVentaDetalle.Venta.Id = " + idVenta; ;
            IList resultado = _sf.GetCurrentSession().CreateQuery(sql).List();

            if (resultado.Count > 0)
            {
                return (int)resultado[0];
            }

            return 0;
        }

        /// <summary>
        /// Obtiene la clave del MovimientoInventario relacionados con un comprobante de compra
        /// </summary>
        /// <param name="idCompra">Clave del comrpobante de compra</param>
        /// <returns>Entero que represnta la clave del movimiento de inventario</returns>
        public int ObtenerIdMovimientoInventarioPorComprobanteCompra(long idCompra)
        {
            string sql = "select distinct m.id from MovimientoInventario m inner join m.MovimientosDetalle det where det.ComprobanteCompraDetalle.Compra.Id = " + idCompra; ;
            IList resultado = _sf.GetCurrentSession().CreateQuery(sql).List();

            if (resultado.Count > 0)
            {
                return (int)resultado[0];
            }

            return 0;
        }

        /// <summary>
        /// Obtiene los Movimientos de Inventario relacionados con un comprobante de compra
        /// </summary>
        /// <param name="idCompra">Clave del comrpobante de compra</param>
        /// <returns>Lista de Movimientos de Inventario</returns>
        public IList<MovimientoInventario> ObtenerMovimientoInventarioPorComprobanteCompra(long idCompra)
        {
            IList resultado = null;
            string sql = "select m from MovimientoInventario m inner join m.MovimientosDetalle det inner join det.ComprobanteCompraDetalle ccd where ccd.Compra.Id = " + idCompra;
            resultado = _sf.GetCurrentSession().CreateQuery(sql).List();

            if (resultado.Count > 0)
            {
                return resultado.Cast<MovimientoInventario>().ToList();
            }

            return null;
        }

        /// <summary>
        /// Obtiene la sigueinte clave de un movimiento de inventario para la empresa, sucursal y tipo de póliza determinados.
        /// Así sea entrada ó salida.
        /// Resumen de los parámetros iniciaEnumeracion:
        /// 1: Enumeracion inicia por mes
        /// 2: Enumeracion inicia por año
        /// Cualquier otro valor: la enumeración inicia por empresa y sucursal
        /// </summary>
        /// <param name="idEmpresa">Identificador de Empresa</param>
        /// <param name="idSucursal">Identificador de Sucursal</param>
        /// <param name="idTipoPoliza">Identificador único del Tipo de Póliza</param>
        /// <param name="fecha">Fecha del Movmimiento de Inventario</param>
        /// <param name="iniciaEnumeracion"></param>
        /// <returns>Un entero con la siguiente clave del Movimiento de Inventario</returns>
        public int ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int iniciaEnumeracion, NHibernate.IStatelessSession SlSession = null)
        {
            string sql = string.Empty;

            switch (iniciaEnumeracion)
            {
                case 1:
                    sql = string.Format("Select m.Clave from MovimientoInventario m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and m.TipoPoliza.Id = {2} and m.Anio = {3} and m.Mes = {4} order by m.Clave desc", idEmpresa, idSucursal, idTipoPoliza, fecha.Year, fecha.Month);
                    break;
                case 2:
                    sql = string.Format("Select m.Clave from MovimientoInventario m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and m.TipoPoliza.Id = {2} and m.Anio = {3}  order by m.Clave desc", idEmpresa, idSucursal, idTipoPoliza, fecha.Year);
                    break;
                case 3:
                    sql = string.Format("Select m.Clave from MovimientoInventario m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and m.TipoPoliza.Id = {2} order by m.Clave desc", idEmpresa, idSucursal, idTipoPoliza);
                    break;
                default:
                    sql = string.Format("Select m.Clave from MovimientoInventario m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and m.TipoPoliza.Id = {2} order by m.Clave desc", idEmpresa, idSucursal, idTipoPoliza);
                    break;
            }

            ArrayList list = null;
            if (SlSession == null)
            {
                list = (ArrayList)_sf.GetCurrentSession().CreateQuery(sql).SetMaxResults(1).List();
            }
            else
            {
                list =(ArrayList) SlSession.CreateQuery(sql).SetMaxResults(1).List();
            }

            if (list.Count == 0)
            {
                return 1;
            }


            return ((int)list[0] + 1);
        }
        public MovimientoInventario ObtenerMovimientoInventarioPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
            IList<MovimientoInventario> list = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientoInventario))
                        .Add(NHibernate.Criterion.Restrictions.Eq("Empresa.Id", idEmpresa))
                        .Add(NHibernate.Criterion.Restrictions.Eq("Sucursal.Id", idSucursal))
                        .Add(NHibernate.Criterion.Restrictions.Eq("TipoPoliza.Id", idTipoPoliza))
                        .Add(NHibernate.Criterion.Restrictions.Eq("Anio", fecha.Year))
                        .Add(NHibernate.Criterion.Restrictions.Eq("Mes", fecha.Month))
                        .List<MovimientoInventario>();

            if (list.Count > 0)
            {
                return list[0];
            }

            return new MovimientoInventario();
        }

        public List<MovimientoInventarioDetalle> ObtenerListaMovimientoInventarioPorParametros(string fechaInicial, string fechaFinal, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave, string linea, string subLinea)
        {
            IList<MovimientoInventarioDetalle> movimientos = new List<MovimientoInventarioDetalle>();
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientoInventario));

            #region criteria del query

            DateTime fechaFin = Convert.ToDateTime(fechaInicial);         
            fechaInicial = fechaFin.ToString("yyyyMMdd");
            fechaFinal = Convert.ToDateTime(fechaFinal).ToString("yyyyMMdd");


            if (!string.IsNullOrEmpty(EmpresaClave))
                GenerarExpressionRangos("MI.Empresa.Id", EmpresaClave, criteria, typeof(int));

            if (!string.IsNullOrEmpty(SucursalClave))
                GenerarExpressionRangos("MI.Sucursal.Id", SucursalClave, criteria, typeof(int));

            if (!string.IsNullOrEmpty(CuentaInventarioClave))
                GenerarExpressionRangos("MD.CuentaInventario.Id", CuentaInventarioClave, criteria, typeof(int));

            if (!string.IsNullOrEmpty(ArticuloClave))
                GenerarExpressionRangos("MD.ArticuloServicio.Id", ArticuloClave, criteria, typeof(long));

            if (!string.IsNullOrEmpty(linea))
                GenerarExpressionRangos("MD.ArticuloServicio.Linea.Clave", linea, criteria, typeof(long));

            if (!string.IsNullOrEmpty(subLinea))
                GenerarExpressionRangos("MD.ArticuloServicio.Linea.Clave", subLinea, criteria, typeof(long));

            string sCriteria = string.Empty;
            if (!string.IsNullOrEmpty(criteria.ToString()))
                sCriteria = " where  MD.ConceptoEntradaSalida.Clave != 201 and  convert(varchar,MI.Fecha,112) >= '" + fechaInicial + "' and  convert(varchar,MI.Fecha,112) <= '"+fechaFinal+"'  and " + criteria.ToString();
            else
                sCriteria = " where MD.ConceptoEntradaSalida.Clave != 201 and  convert(varchar,MI.Fecha,112) >= '" + fechaInicial + "' and  convert(varchar,MI.Fecha,112) <= '" + fechaFinal + "' ";
            #endregion
            #region Ordenamiento

            //Ordenamiento por default, porque no se indicó ninguno en el método
            string orderby = ClausulaOrderBy(new NHibernate.Criterion.Order("MI.Empresa.Id", true), new NHibernate.Criterion.Order("MI.Sucursal.Id", true),
                new NHibernate.Criterion.Order("MD.CuentaInventario.Id", true), new NHibernate.Criterion.Order("MD.ArticuloServicio.Id", true),
                new NHibernate.Criterion.Order("MD.Hora", true), new NHibernate.Criterion.Order("MD.Id", true));

            #endregion

            string sql = string.Format("select MD from MovimientoInventario MI inner join MI.MovimientosDetalle MD " + sCriteria + orderby);
            IList list = base.FindObjectsByQuery(sql, 1);

            foreach (MovimientoInventarioDetalle moviInv in list)
            {
                movimientos.Add(moviInv);
            }

            if (movimientos.Count > 0)
            {
                return (List<MovimientoInventarioDetalle>)movimientos;
            }

            return new List<MovimientoInventarioDetalle>();
        }

        public MovimientoInventario ObtenerMovimientoInventarioPorIdDocumentoDetalle(long idDocumentoDetalle)
        {
            MovimientoInventario mov = new MovimientoInventario();

            MovimientoInventarioDetalle detalle = new MovimientoInventarioDetalle();
            string sql = string.Format(" from MovimientoInventarioDetalle mid where mid.IdDocumentoDetalle={0}", idDocumentoDetalle.ToString());
            IList list = base.FindObjectsByQuery(sql, 1);


            if (list.Count > 0)
            {
                detalle = (MovimientoInventarioDetalle)list[0];

                sql = string.Format(" from MovimientoInventario mi where mi.Id = {0}", detalle.MovimientoInventario.Id);
                list = base.FindObjectsByQuery(sql, 1);
                if (list.Count > 0)
                {
                    mov = (MovimientoInventario)list[0];
                }
            }

            return mov;
        }

        /// <summary>
        /// Consulta los movimientos de inventario para el verificador, de los que puede buscar informacion segun una fecha
        /// </summary>
        /// <param name="fInicio">Fecha de inicio con la cual se desea realizar la consulta</param>
        /// <param name="fFin">Fecha de fin hasta donde de desea que se realice la consulta</param>
        /// <param name="where">criterios de busqueda</param>
        /// <param name="orderBy">ordenamiento de la consulta</param>
        /// <returns>Una lista de objetos dinámicos con los movimientos</returns>
        public IList<Object> ObtenerMovimientosInventarioVerificador(string fInicio, string fFin, string where, string orderBy, string listaFiltros)
        {
            StringBuilder hql = new StringBuilder();
            if (where == " where  ( mid.MovimientoAutomatico = '2')")
            {
                where = string.Empty;
            }
            else if (!string.IsNullOrEmpty(where) && where != " where  ( mid.MovimientoAutomatico = '2')" && where.IndexOf("and  ( mid.MovimientoAutomatico = '2')") > 0)
            {
                where = where.Replace("and  ( mid.MovimientoAutomatico = '2')", "");
            }
            StringBuilder sCriteria = new StringBuilder();
            sCriteria.Append(where);
            hql.Append("Select e.Clave, e.Nombre, s.Clave, s.Nombre, tp.Clave, tp.Nombre, mi.Fecha, ci.Clave, ci.Nombre, ces.Clave, ces.Nombre, li.Clave, li.Nombre,li.LineaImpresion, aso.Clave, aso.Nombre, mid.ComprobanteFolio, ");
            hql.Append("mid.ComprobanteSerie, mid.CantidadVenta, mid.CostoUnitarioVenta, mid.CargoAbono, mid.CantidadDos, mid.ImporteAbono,");
            hql.Append("mid.ImporteCargo, mi.Clave, (mid.ImporteCargo + mid.ImporteAbono),mi.Observaciones, s.Id ");
            hql.Append("  from MovimientoInventarioDetalleDTO as mid left join mid.MovimientoInventario as mi left join mi.Empresa as e left join mi.Sucursal as s left join mi.TipoPoliza as tp left join mid.CuentaInventario as ci left join mid.ArticuloServicio as aso left join mid.ConceptoEntradaSalida as ces left join aso.Linea as li ");

              if (sCriteria.ToString() == "")
                  sCriteria.Append(" where ");
              else
                  sCriteria.Append(" and ");

                  if (fFin == "")
                  {
                      sCriteria.Append(" convert(varchar,mi.Fecha,112)>='");
                      sCriteria.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                      sCriteria.Append("' ");
                  }
                  else
                  {
                      sCriteria.Append(" convert(varchar,mi.Fecha,112)>='");
                      sCriteria.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                      sCriteria.Append("' and convert(varchar,mi.Fecha,112)<='");
                      sCriteria.Append(Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                      sCriteria.Append("'");
                  }
               
            hql.Append(sCriteria.ToString() + orderBy);
            ArrayList resultados = (ArrayList)FindObjectsByQuery(hql.ToString(),1);

            #region atributos del hql
            string[] atributos = new string[] { "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre",
                        "TipoPolizaTipo", "TipoPolizaNombre", "Fecha", "CuenClave", "CuenNombre", "ConcClave", "ConcNombre", 
                        "LineaClave", "LineaNombre", "LineaImpresion", "ArtSerClave", "ArtSerNombre", "DocuNumero", "DocuSerie", "Cantidad", 
                        "CostoUnitario", "CargoAbono", "CantidadDos", "ImporteAbono", "ImporteCargo", "miClave", "Importe", "Observaciones", "SucursalId"};

            #endregion
            dynamic objetoResultado = Tools.GetDynamicObjects(resultados, atributos, "MoviInv");

            return objetoResultado;
        }

        /// <summary>
        /// Consulta las comisiones de las ventas, de las que puede buscar informacion segun una fecha
        /// </summary>
        /// <param name="fInicio">Fecha de inicio con la cual se desea realizar la consulta</param>
        /// <param name="fFin">Fecha de fin hasta donde de desea que se realice la consulta</param>
        /// <param name="where">criterios de busqueda</param>
        /// <param name="orderBy">ordenamiento de la consulta</param>
        /// <returns>Una lista de objetos dinámicos con las comisiones</returns>
        public IList<Object> ObtenerMovimientosComisionistas(string fInicio, string fFin, string where, string orderBy) { return _faltanteySurtido.ObtenerMovimientosComisionistas(fInicio, fFin, where, orderBy); }

        /// <summary>
        /// Consulta las comisiones devengadas de los documentos de venta pagados, de las que puede buscar informacion segun una fecha
        /// </summary>
        /// <param name="fInicio">Fecha de inicio con la cual se desea realizar la consulta</param>
        /// <param name="fFin">Fecha de fin hasta donde de desea que se realice la consulta</param>
        /// <param name="where">criterios de busqueda</param>
        /// <param name="orderBy">ordenamiento de la consulta</param>
        /// <returns>Una lista de objetos dinámicos con las comisiones</returns>
        public IList<Object> ObtenerMovimientosComisionistasDevengados(string fInicio, string fFin, string where, string orderBy)
        {
            List<object> lstResultado = new List<object>();
            #region Query
            StringBuilder hql = new StringBuilder();
            StringBuilder sCriteria = new StringBuilder();

            hql.Append("select distinct dv.CodiEmpresa.Clave, dv.CodiEmpresa.Nombre, dv.CodiSucursal.Clave, dv.CodiSucursal.Nombre, mid.CuentaInventario.Clave, mid.CuentaInventario.Nombre, dv.Cliente.Clave, dv.Cliente.Nombre, dv.PoliNumero, dv.PoliTipo.Tipo, CAST(mcxc.Fecha AS date), mid.ConceptoEntradaSalida.Clave,  mid.ConceptoEntradaSalida.Nombre,  dv.DocuSerie, dv.Clave, dv.DocuAfecSerie, dv.DocuAfecNumero, dvc.Comisionista.Clave, dvc.Comisionista.Nombre, dvc.Linea.Clave, dvc.Linea.LineaImpresion, dvc.TipoComision, dvc.ImporteVentaArticulo, dvc.PorcentajeSubtotal, dvc.Subtotal, dvc.ImporteComision, dvc.PorcentajeComision ");
            hql.Append("from	MovimientoCXCDetalle as mcxcd, ");
            hql.Append("MovimientoCXC as mcxc, ");
            hql.Append("DocumentoVenta as dv, ");
            hql.Append("DocumentoVentaDetalle as dvd, ");
            hql.Append("DocumentoVentaComision as dvc, ");
            hql.Append("MovimientoInventarioDetalle as mid ");


            if (where != "")
                sCriteria.Append(where + " and ");
            else
                sCriteria.Append(" where ");

            sCriteria.Append("mcxcd.MovimientoCXC.Id = mcxc.Id and dv.Id = mcxcd.Documento.Id and dvd.DocuVenta.Id = dv.Id and dvc.Articulo.Id = dvd.Id and mid.IdDocumentoDetalle.Id = dvd.Id and mcxcd.CargoAbono = 'A' and dv.Saldo = 0 ");

            if (fFin == "")
            {
                sCriteria.Append(" and convert(varchar,mcxc.Fecha,112)>='");
                sCriteria.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                sCriteria.Append("' ");
            }
            else
            {

                sCriteria.Append(" and ( convert(varchar,mcxc.Fecha,112)>='");
                sCriteria.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                sCriteria.Append("' and convert(varchar,mcxc.Fecha,112)<='");
                sCriteria.Append(Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                sCriteria.Append("' )");
            }

            hql.Append(sCriteria.ToString() + orderBy);

            #endregion
            ArrayList resultados = (ArrayList)FindObjectsByQuery(hql.ToString(), 1);

            #region atributos del hql
            string[] atributos = new string[] { "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "CuentaClave", "CuentaNombre", "ClienteClave", "ClienteNombre",
			                "Poliza", "TipoPoliza", "Fecha", "Con", "ConceptoESNombre", "DocuSerie", "Documento", "DocuAfecSerie", "DocumentoAfecta", "ComisionistaClave",
			                "ComisionistaNombre", "LineaClave", "LineaNombre", "tipoComision","ImporteVenta", "PorcSubTotal", "SubTotal", "ImporteComision", "PorcComision"};

            #endregion

            dynamic objetoResultado = Tools.GetDynamicObjects(resultados, atributos, "Comisionista");
            foreach (var res in objetoResultado)
            {
                res.Fecha = Tools.ConvertirFechaSinHora(res.Fecha);
            }
            lstResultado = (List<object>)objetoResultado;

            return lstResultado;
        }

        /// <summary>
        /// Recupera las columnas necesarias para generar la refacturación, estos datos deben ser recueprados en el mismo orden en el que se solicitan las clases
        /// </summary>
        /// <returns>La consulta de MovimientoInventarioDetalle </returns>
        public IList<MovimientoInventarioDetalle> ObtenerMovimientosInventarioDetalleParaRefacturacion()
        {
            string sql = "from MovimientoInventarioDetalle as detalle order by detalle.MovimientoInventario.Empresa.Id asc, detalle.MovimientoInventario.Sucursal.Id asc, detalle.ArticuloServicio.Id asc, detalle.CuentaInventario.Id asc";

            return FindObjectsByQuery(sql,1).Cast<MovimientoInventarioDetalle>().ToList();
        }

        public IList<Object> ObtenerRelacionesAnaliticasComisionistas(string fInicio, string fFin, string where, string orderBy)
        {

            List<object> lstResultado = new List<object>();
            #region Query
            StringBuilder hql = new StringBuilder();
            StringBuilder sCriteria = new StringBuilder();

            MovimientoInventario mi = new MovimientoInventario();
            MovimientoInventarioDetalle mid = new MovimientoInventarioDetalle();
            TipoPoliza tp = new TipoPoliza();
            Linea li = new Linea(); 

            hql.Append("select mi.Empresa.Clave, mi.Empresa.Nombre, mi.Sucursal.Clave, mi.Sucursal.Nombre, mid.CuentaInventario.Clave, mid.CuentaInventario.Nombre, mid.ConceptoEntradaSalida.Clave, mid.ConceptoEntradaSalida.Nombre, dvc.Comisionista.Clave, dvc.Comisionista.Nombre, dvc.Comisionista.Grupo.Clave,dvc.Comisionista.Grupo.Nombre,mi.Clave, tp.Tipo, mi.Fecha, dv.Clave, dv.DocuAfecNumero, dvc.TipoComision, dvc.Subtotal, dvc.ImporteComision, dvc.PorcentajeComision ");
            hql.Append("from MovimientoInventario as mi, ");
            hql.Append("MovimientoInventarioDetalle as mid, ");
            hql.Append("DocumentoVentaComision as dvc, ");
            hql.Append("DocumentoVentaDetalle as dvd, ");
            hql.Append("DocumentoVenta as dv, ");
            hql.Append("TipoPoliza as tp ");
            

            if (where != "")
                sCriteria.Append(where + " and ");
            else
                sCriteria.Append(" where ");

            sCriteria.Append("mid.MovimientoInventario.Id = mi.Id and dvc.Articulo.Id = mid.IdDocumentoDetalle.Id and mid.IdDocumentoDetalle.Id = dvd.Id and dvc.Articulo.Id = dvd.Id and dvd.DocuVenta.Id = dv.Id and tp.Id = mi.TipoPoliza.Id ");

            string mesInicio = (fInicio ?? string.Empty).Replace("'", "''");
            string mesFin = (fFin ?? string.Empty).Replace("'", "''");
            if (fFin == "")
            {
                sCriteria.Append(" and mi.Mes ='" + mesInicio + "'");
            }
            else
            {
                sCriteria.Append(" and mi.Mes >='" + mesInicio + "' and mi.Mes <='" + mesFin + "' ");
            }

            hql.Append(sCriteria.ToString() + orderBy);

            #endregion
            ArrayList resultados = (ArrayList)FindObjectsByQuery(hql.ToString(), 1);

            #region atributos del hql
            string[] atributos = new string[] { "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "CuentaClave", "CuentaNombre", "ConceptoESClave", "ConceptoESNombre", 
			                "ComisionistaClave", "ComisionistaNombre", "GrupoClave", "GrupoNombre", "Poliza", "TipoPoliza", "Fecha", "Documento", "DocumentoAfecta", "tipoComision","SubTotal", "ImporteComision", "PorcentajeComision"};

            #endregion

            dynamic objetoResultado = Tools.GetDynamicObjects(resultados, atributos, "Comisionista");
            lstResultado = (List<object>)objetoResultado;

            return lstResultado;
        }

        public MovimientoInventario BuscarMovimientoInventarioPorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int clave, int iniciaEnumeracion = 0)
        {
            ICriteria hql = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientoInventario));
            hql.Add(NHibernate.Criterion.Restrictions.In("Clave", new long[] { clave }));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("Empresa.Id", idEmpresa));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("Sucursal.Id", idSucursal));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("TipoPoliza.Id", idTipoPoliza));
            switch (iniciaEnumeracion)
            {
                case 1:
                    hql.Add(NHibernate.Criterion.Restrictions.Eq("Anio", fecha.Year));
                    hql.Add(NHibernate.Criterion.Restrictions.Eq("Mes", fecha.Month));
                    break;
                case 2:
                    hql.Add(NHibernate.Criterion.Restrictions.Eq("Anio", fecha.Year));
                    hql.Add(NHibernate.Criterion.Restrictions.Eq("Mes", fecha.Month));
                    break;
                case 3:
                    hql.Add(NHibernate.Criterion.Restrictions.Eq("Anio", fecha.Year));
                    hql.Add(NHibernate.Criterion.Restrictions.Eq("Mes", fecha.Month));
                    break;
            }
            hql.Add(NHibernate.Criterion.Restrictions.Ge("Importe", decimal.Parse("0")));
            return (MovimientoInventario)hql.UniqueResult();
        }

        public long BuscarIdMovimientoInventarioPorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int clave, long idArticulo = 0, int orden = 0, int iniciaEnumeracion = 0, string compSerie = "", long compFolio = 0)
        {
            return BuscarIdMovimientoInventario(idEmpresa, idSucursal, idTipoPoliza, fecha, clave, idArticulo, orden, iniciaEnumeracion, compSerie, compFolio, false);
        }

        /// <summary>
        /// As BuscarIdMovimientoInventarioPorEmpresaSucursal, among the cancelled movements (negative amount).
        /// </summary>
        public long BuscarIdMovimientoInventarioPorEmpresaSucursalCancelado(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int clave, long idArticulo = 0, int orden = 0, int iniciaEnumeracion = 0, string compSerie = "", long compFolio = 0)
        {
            return BuscarIdMovimientoInventario(idEmpresa, idSucursal, idTipoPoliza, fecha, clave, idArticulo, orden, iniciaEnumeracion, compSerie, compFolio, true);
        }

        private long BuscarIdMovimientoInventario(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int clave, long idArticulo, int orden, int iniciaEnumeracion, string compSerie, long compFolio, bool cancelado)
        {
            ICriteria hql = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientoInventario));
            hql.Add(NHibernate.Criterion.Restrictions.In("MI.Clave", new long[] { clave }));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Empresa.Id", idEmpresa));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Sucursal.Id", idSucursal));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.TipoPoliza.Id", idTipoPoliza));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Anio", fecha.Year));
            if (iniciaEnumeracion == 1)
            {
                hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Mes", fecha.Month));
            }

            if (idArticulo != 0)
            {
                hql.Add(NHibernate.Criterion.Restrictions.Eq("MID.ArticuloServicio.Id", idArticulo));
            }

            if (orden != 0)
            {
                hql.Add(NHibernate.Criterion.Restrictions.Eq("MID.Orden", orden));
            }

            if (!string.IsNullOrEmpty(compSerie))
            {
                hql.Add(NHibernate.Criterion.Restrictions.Eq("MID.ComprobanteSerie", compSerie));
            }

            if (compFolio != 0)
            {
                hql.Add(NHibernate.Criterion.Restrictions.Eq("MID.ComprobanteFolio", compFolio));
            }

            // Only the text of these restrictions is used (below): NHibernate 5 writes a decimal value as "Decimal@0(hash)", an int as 0.
            if (cancelado)
            {
                // A reversal of amount 0 (a zero-cost movement's) is told by its negated quantities, as the regeneration tells it.
                hql.Add(NHibernate.Criterion.Restrictions.Or(NHibernate.Criterion.Restrictions.Lt("MI.Importe", 0), NHibernate.Criterion.Restrictions.And(NHibernate.Criterion.Restrictions.Eq("MI.Importe", 0),
                    NHibernate.Criterion.Restrictions.Or(NHibernate.Criterion.Restrictions.Lt("MID.CantidadVenta", 0), NHibernate.Criterion.Restrictions.Lt("MID.CantidadCompra", 0)))));
            }
            else
            {
                hql.Add(NHibernate.Criterion.Restrictions.Ge("MI.Importe", 0));
            }
            string query = "select MID.Id from MovimientoInventario MI join  MI.MovimientosDetalle MID where " + hql.ToString();
            int id = 0;
            IList result = null;

            result = _sf.GetCurrentSession().CreateQuery(query).List();

            if(result != null && result.Count > 0){
                id = int.Parse(result[0].ToString());
            }
            return id;

        }

        public MovimientoInventarioDetalle BuscarMovimientoInventarioDetallePorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int clave, long idArticulo, int orden, bool cancelado)
        {
            ICriteria hql = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientoInventarioDetalle));
            hql.CreateAlias("MovimientoInventario", "MI");
            hql.Add(NHibernate.Criterion.Restrictions.In("MI.Clave", new long[] { clave }));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Empresa.Id", idEmpresa));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Sucursal.Id", idSucursal));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.TipoPoliza.Id", idTipoPoliza));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Anio", fecha.Year));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Mes", fecha.Month));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("Orden", orden));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("ArticuloServicio.Id", idArticulo));
            if (cancelado)
            {
                hql.Add(NHibernate.Criterion.Restrictions.Lt("MI.Importe", decimal.Parse("0")));
            }
            else
            {
                hql.Add(NHibernate.Criterion.Restrictions.Ge("MI.Importe", decimal.Parse("0")));
            }


            return (MovimientoInventarioDetalle)hql.UniqueResult();
        }

        public MovimientoInventario SaveStateLess(MovimientoInventario mov, NHibernate.IStatelessSession SlSession = null)
        {
            if (SlSession != null)
            {
                SlSession.Insert(mov);
            }
            else
            {
                 base.Save(mov);
            }
           

            return mov;
        }

        /// <summary>
        /// Locks the movement tables until the current transaction ends (as ServiciosCheque.BloquearTablaCheques).
        /// </summary>
        public void ProtegerTabla()
        {
            _sf.GetCurrentSession().CreateSQLQuery(
                "update tblMovimientosInventarios set idEmpresa = idEmpresa where id = (select min(m.id) from tblMovimientosInventarios m);" +
                "update tblMovimientosInventariosDetalle set idMovimiento = idMovimiento where id = (select min(d.id) from tblMovimientosInventariosDetalle d);").ExecuteUpdate();
        }

        /// <summary>
        /// The SQL of the highest key of the policy type's movements within the numbering scope (1 month, 2 year, else
        /// the company's branch); the service adds one.
        /// </summary>
        public string ObtenerClaveSiguienteMovimientoInventarioPorTipoPolizaSQL(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int iniciaEnumeracion, IStatelessSession SlSession = null)
        {
            return "select isnull(max(mi.clave), 0) from tblMovimientosInventarios mi " + AmbitoNumeracion(idEmpresa, idSucursal, idTipoPoliza, fecha, iniciaEnumeracion);
        }

        /// <summary>
        /// The SQL of the lowest key of the policy type's movements within the numbering scope.
        /// </summary>
        public string ObtenerPrimeraClaveMovimientoInventarioPorTipoPolizaSQL(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int iniciaEnumeracion, IStatelessSession SlSession = null)
        {
            return "select min(mi.clave) from tblMovimientosInventarios mi " + AmbitoNumeracion(idEmpresa, idSucursal, idTipoPoliza, fecha, iniciaEnumeracion);
        }

        private static string AmbitoNumeracion(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int iniciaEnumeracion)
        {
            string where = string.Format("where mi.idEmpresa = {0} and mi.idSucursal = {1} and mi.idTipoPoliza = {2}", idEmpresa, idSucursal, idTipoPoliza);
            switch (iniciaEnumeracion)
            {
                case 1:
                    return where + string.Format(" and mi.anio = {0} and mi.mes = {1}", fecha.Year, fecha.Month);
                case 2:
                    return where + string.Format(" and mi.anio = {0}", fecha.Year);
                default:
                    return where;
            }
        }

        public Venta BuscarVentaPorEmpresaSucursalFolioTipoComprobante(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, Int64 folio, string fecha)
        {
            return _ventas.BuscarVentaPorEmpresaSucursalFolioTipoComprobante(idEmpresa, idSucursal, idTipoComprobante, serie, folio, fecha);
        }

        /// <summary>
        /// The movement lines of the purchase line.
        /// </summary>
        public List<MovimientoInventarioDetalle> ObtenerMovimientoInventarioDetallePorIdCompraDetalle(Int64 idCompraDetalle)
        {
            return _sf.GetCurrentSession().CreateQuery("from MovimientoInventarioDetalle d where d.ComprobanteCompraDetalle.Id = :id")
                .SetParameter("id", idCompraDetalle).List<MovimientoInventarioDetalle>().ToList();
        }

        /// <summary>
        /// The articles of a document's movement lines: those of a purchase or a sale with that series and folio, or of
        /// the manual movement with that key.
        /// </summary>
        public List<long> ObtenerListaIdArticulosEnDocumento(string serieDocumento, string folioDocumento, string numeroMovimientoinventario, enumTipoDocumentoRegenerarKardex tipoDocumento)
        {
            IQuery q;
            switch (tipoDocumento)
            {
                case enumTipoDocumentoRegenerarKardex.EntradaPorCompra:
                case enumTipoDocumentoRegenerarKardex.SalidaporVenta:
                    q = _sf.GetCurrentSession().CreateQuery("select distinct d.ArticuloServicio.Id from MovimientoInventarioDetalle d where d.ComprobanteSerie = :serie and d.ComprobanteFolio = :folio and " +
                                                             (tipoDocumento == enumTipoDocumentoRegenerarKardex.EntradaPorCompra ? "d.ComprobanteCompraDetalle is not null" : "d.ComprobanteVentaDetalle is not null"))
                        .SetParameter("serie", serieDocumento ?? "").SetParameter("folio", Convert.ToInt64(folioDocumento));
                    break;
                case enumTipoDocumentoRegenerarKardex.MovimientoManualInventario:
                    q = _sf.GetCurrentSession().CreateQuery("select distinct d.ArticuloServicio.Id from MovimientoInventarioDetalle d where d.MovimientoInventario.Clave = :clave")
                        .SetParameter("clave", Convert.ToInt32(numeroMovimientoinventario));
                    break;
                default:
                    return new List<long>();
            }
            return q.List().Cast<object>().Select(Convert.ToInt64).ToList();
        }

        // The pending deliveries of a sales invoice, one row per article, read by position: 0 to 10 company id and key,
        // branch id and key, account id and key, invoice id, series and number, article id and name; 11 the quantity
        // invoiced, 12 its unit, 13 the quantity that inventory exits tied to its lines took out of the account up to
        // aLaFecha (yyyyMMdd), 14 what entries tied to them brought back, 15 the article key.
        public string ObtenerQueryParaSaldoPorSurtirPorSeriefolioFactura(Int32 idEmpresa, Int32 idSucursal, Int32 idCuentaInventario, Int64 idComprobanteVenta, string aLaFecha)
        {
            return ConsultaSaldoPorSurtir("cui.id = " + idCuentaInventario, "ven.id = " + idComprobanteVenta + " and ven.idEmpresa = " + idEmpresa + " and ven.idSucursal = " + idSucursal, aLaFecha);
        }

        public string ObtenerQueryParaSaldoPorSurtirArticuloPorSeriefolioFacturaS(Int32 claveEmpresa, Int32 claveSucursal, Int32 claveCuentaInventario, String serie, Int64 folio, String claveArticulo, string aLaFecha)
        {
            return ConsultaSaldoPorSurtir("cui.clave = " + claveCuentaInventario, "emp.clave = " + claveEmpresa + " and suc.clave = " + claveSucursal + " and ven.serie = '" + (serie ?? "").Replace("'", "''") +
                "' and ven.folio = " + folio + " and art.clave = '" + (claveArticulo ?? "").Replace("'", "''") + "'", aLaFecha);
        }

        public string ObtenerQueryParaSaldoPorSurtirArticuloPorSeriefolioFactura(Int32 idEmpresa, Int32 idSucursal, Int32 idCuentaInventario, Int64 idComprobanteVenta, Int64 idArticulo, string aLaFecha)
        {
            return ConsultaSaldoPorSurtir("cui.id = " + idCuentaInventario, "ven.id = " + idComprobanteVenta + " and ven.idEmpresa = " + idEmpresa + " and ven.idSucursal = " + idSucursal + " and art.id = " + idArticulo, aLaFecha);
        }

        private static string ConsultaSaldoPorSurtir(string cuenta, string filtro, string aLaFecha)
        {
            string movimientos = "select sum({0}) from tblMovimientosInventariosDetalle mid inner join tblDocumentosVentasEmitidosDetalle d2 on d2.id = mid.idComprobanteVentaDetalle " +
                "where d2.idDocumentoVentaEmitido = ven.id and d2.idArticulo = art.id and mid.idCuentaInventario = cui.id and mid.cargoAbono = '{1}' and mid.fechaCancelado is null " +
                "and convert(varchar, mid.fecha, 112) <= '" + (aLaFecha ?? "").Replace("'", "''") + "'";
            return "select emp.id, emp.clave, suc.id, suc.clave, cui.id, cui.clave, ven.id, ven.serie, ven.folio, art.id, art.nombre, sum(ved.cantidad1), max(ved.unidadMedida1Nombre), " +
                "isnull((" + string.Format(movimientos, "mid.cantidadVenta", "A") + "), 0), isnull((" + string.Format(movimientos, "mid.cantidadCompra", "C") + "), 0), art.clave " +
                "from tblDocumentosVentasEmitidos ven inner join tblDocumentosVentasEmitidosDetalle ved on ved.idDocumentoVentaEmitido = ven.id " +
                "inner join tblArticulos art on art.id = ved.idArticulo inner join tblEmpresas emp on emp.id = ven.idEmpresa inner join tblSucursales suc on suc.id = ven.idSucursal " +
                "inner join tblCuentasInventario cui on " + cuenta + " where " + filtro +
                " group by emp.id, emp.clave, suc.id, suc.clave, cui.id, cui.clave, ven.id, ven.serie, ven.folio, art.id, art.nombre, art.clave order by art.clave";
        }

        /// <summary>
        /// The customs entries (InformacionAduanera) of the movements' lines dated fInicio to fFin (or from fInicio on),
        /// for the movements verifier's content 3 (report rptInformacionAduanera): where and orderBy use the verifier's
        /// aliases (e, s, tp, ci, ces, aso, li, mi, mid) and ia, the entry, and ca, the article's category. Cantidad is the
        /// quantity the entry brought; the line and its parents up to the fourth give LineaImpresion1 to 4.
        /// </summary>
        public IList<object> ObtenerMovimientosListaPedimentos(string fInicio, string fFin, string where, string orderBy)
        {
            string criterio = where == " where  ( mid.MovimientoAutomatico = '2')" ? "" : (where ?? "").Replace("and  ( mid.MovimientoAutomatico = '2')", "");
            criterio += (criterio == "" ? " where " : " and ") + " convert(varchar,mi.Fecha,112)>='" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "'" +
                (fFin == "" ? "" : " and convert(varchar,mi.Fecha,112)<='" + Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "'");
            string hql = "Select e.Clave, e.Nombre, s.Clave, s.Nombre, ci.Clave, ci.Nombre, ca.Clave, ca.Clave, ca.Nombre, aso.Clave, aso.Nombre, " +
                "mid.ComprobanteSerie, mid.ComprobanteFolio, ces.Clave, ces.Nombre, ia.NumeroPedimento, ia.FechaPedimento, ia.Aduana, ia.AgenciaAduanal, " +
                "mi.Clave, mi.Fecha, ia.CantidadEntrada, coalesce(li.NumeroNivel, 0), li.LineaImpresion, l2.LineaImpresion, l3.LineaImpresion, l4.LineaImpresion, " +
                "li.Nombre, l2.Nombre, l3.Nombre, l4.Nombre " +
                "from InformacionAduanera as ia left join ia.MovimientoInventarioDetalle as mid left join mid.MovimientoInventario as mi left join mi.Empresa as e " +
                "left join mi.Sucursal as s left join mi.TipoPoliza as tp left join mid.CuentaInventario as ci left join mid.ArticuloServicio as aso " +
                "left join mid.ConceptoEntradaSalida as ces left join aso.Categoria as ca left join aso.Linea as li left join li.Padre as l2 left join l2.Padre as l3 " +
                "left join l3.Padre as l4 " + criterio + orderBy;
            string[] atributos = { "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "CuenClave", "CuenNombre", "CatClave", "caClave",
                "CatNombre", "ArtSerClave", "ArtSerNombre", "DocuSerie", "DocuNumero", "ConcClave", "ConcNombre", "NumeroPedimento", "FechaPedimento",
                "Aduana", "AgenciaAduanal", "MovInv", "Fecha", "Cantidad", "LineaNumeroNivel1", "LineaImpresion1", "LineaImpresion2", "LineaImpresion3",
                "LineaImpresion4", "LineaNombre1", "LineaNombre2", "LineaNombre3", "LineaNombre4" };
            return Tools.GetDynamicObjects((ArrayList)FindObjectsByQuery(hql, 1), atributos, "Pedimento");
        }

        /// <summary>
        /// The lines the kardex regeneration reprocesses, in kardex order (date, hour, id): those dated fechaInicial to the
        /// day after fechaFinal, the same span and filters whose costing records ArticuloCosteoDAO's
        /// QueryEliminarListaArticuloCosteoARegenerarKardex deletes first: companies and branches by id, inventory accounts
        /// by key, articles by id (or by key when the list holds '~'), lines and sub-lines by their line's key, categories by
        /// key; each a list of values or ranges "a-b". The delete inner-joins the article's category, so an article with no
        /// category is left out here too: its costing records are kept, so they are not built again.
        /// </summary>
        public List<MovimientoInventarioDetalleRegenerar> ObtenerListaMovInvRegenerarPorParametros(string fechaInicial, string fechaFinal, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave, string linea, string subLinea, string categoria)
        {
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientoInventarioDetalleRegenerar));
            criteria.CreateAlias("CuentaInventario", "cui").CreateAlias("ArticuloServicio", "art").CreateAlias("art.Linea", "lin", NHibernate.SqlCommand.JoinType.LeftOuterJoin)
                .CreateAlias("art.Categoria", "cat");
            criteria.Add(Restrictions.Ge("Fecha", Convert.ToDateTime(fechaInicial).Date));
            criteria.Add(Restrictions.Lt("Fecha", Convert.ToDateTime(fechaFinal).Date.AddDays(2)));
            RangosRegenerar(criteria, "MiEmpresaId", EmpresaClave, v => int.Parse(v));
            RangosRegenerar(criteria, "MiSucursalId", SucursalClave, v => int.Parse(v));
            RangosRegenerar(criteria, "cui.Clave", CuentaInventarioClave, v => int.Parse(v));
            if (!string.IsNullOrEmpty(ArticuloClave) && ArticuloClave.IndexOf('~') >= 0 && ArticuloClave.IndexOf(',') >= 0)
                RangosRegenerar(criteria, "art.Clave", ArticuloClave.TrimEnd('~'), v => v);
            else
                RangosRegenerar(criteria, "art.Id", ArticuloClave, v => long.Parse(v));
            RangosRegenerar(criteria, "lin.Clave", linea, v => int.Parse(v));
            RangosRegenerar(criteria, "lin.Clave", subLinea, v => int.Parse(v));
            RangosRegenerar(criteria, "cat.Clave", categoria, v => int.Parse(v));
            criteria.AddOrder(Order.Asc("Fecha")).AddOrder(Order.Asc("HoraFecha")).AddOrder(Order.Asc("Id"));
            return criteria.List<MovimientoInventarioDetalleRegenerar>().ToList();
        }

        /// <summary>
        /// The line that BuscarMovimientoInventarioDetallePorEmpresaSucursal finds (the cancelled movement's or the live
        /// one's), in the regeneration's form; null when there is none.
        /// </summary>
        public MovimientoInventarioDetalleRegenerar BuscarMovimientoInventarioDetalleRegenerarPorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int clave, long idArticulo, int orden, bool cancelado)
        {
            MovimientoInventarioDetalle detalle = BuscarMovimientoInventarioDetallePorEmpresaSucursal(idEmpresa, idSucursal, idTipoPoliza, fecha, clave, idArticulo, orden, cancelado);
            return detalle == null ? null : _sf.GetCurrentSession().Get<MovimientoInventarioDetalleRegenerar>(detalle.Id);
        }

        /// <summary>A filter of values or ranges "a-b" separated by commas on one property, each value parsed to the property's type.</summary>
        private static void RangosRegenerar(ICriteria criteria, string propiedad, string rango, Func<string, object> valor)
        {
            if (string.IsNullOrEmpty(rango))
                return;
            Disjunction alguno = Restrictions.Disjunction();
            foreach (string parte in rango.Split(','))
            {
                string[] limites = parte.Trim().Split('-');
                if (limites.Length > 1)
                    alguno.Add(Restrictions.Between(propiedad, valor(limites[0].Trim()), valor(limites[1].Trim())));
                else
                    alguno.Add(Restrictions.Eq(propiedad, valor(limites[0])));
            }
            criteria.Add(alguno);
        }

        // The active entries have no caller (IServiciosMovimientoInventario's twin is called by nothing); left as they were.

        public List<MovimientoInventarioDetalleComprasActivas> ObtenerListaMovInvDetalleEntradasActivas(Int32 idEmpresa, Int32 idSucursal, Int32 idCuentaInventario, Int64 idArticulo)
        {
            throw new NotImplementedException();
        }

        #region Metodos Privados

        /// <summary>
        /// Genera los criterion para realizar busquedas con un solo criterio o con un rango de criterios.
        /// </summary>
        /// <param name="column">Cadena que representa a la columna que se desea filtrar</param>
        /// <param name="rango">Cadena que contiene los criterios por el cual se filtrará</param>
        /// <param name="criteria">Instancia en contexto del tipo ICriteria</param>
        /// <param name="tipoDato">tipo de dato al cual perteneces la columna</param>
        private void GenerarExpressionRangos(string column, string rango, ICriteria criteria, Type tipoDato)
        {
            string[] rangos = rango.Split(',');
            IList<string> rangoInicial = new List<string>();
            IList<string> rangoFinal = new List<string>();

            for (int i = 0; i < rangos.Length; i++)
            {
                string[] rangosFinales = rangos.GetValue(i).ToString().Split('-');
                if (rangosFinales.Length > 1)
                {
                    rangoInicial.Add(rangosFinales.GetValue(0).ToString());
                    rangoFinal.Add(rangosFinales.GetValue(1).ToString());
                }
                else
                {
                    rangoInicial.Add(rangosFinales.GetValue(0).ToString());
                    rangoFinal.Add("0");
                }
            }

            if (rangoInicial.Count > 0 && tipoDato == typeof(string))
            {
                for (int i = 0; i < rangoInicial.Count; i++)
                {
                    rangoInicial[i] = string.Format("'{0}'", rangoInicial[i]);
                    rangoFinal[i] = string.Format("'{0}'", rangoFinal[i]);
                }
            }

            if (rangoInicial.Count > 1)
            {
                NHibernate.Criterion.Disjunction orCriteria = NHibernate.Criterion.Restrictions.Disjunction();
                for (int i = 0; i < rangoInicial.Count; i++)
                {
                    NHibernate.Criterion.Conjunction andCriteria = NHibernate.Criterion.Restrictions.Conjunction();
                    if (rangoFinal[i] != "0" && rangoFinal[i] != "'0'") //Con Rango
                        andCriteria.Add(NHibernate.Criterion.Restrictions.Between(column, rangoInicial[i], rangoFinal[i]));
                    else //sin rango
                        andCriteria.Add(NHibernate.Criterion.Restrictions.Eq(column, rangoInicial[i]));

                    orCriteria.Add(andCriteria);
                }
                criteria.Add(orCriteria);
            }
            else
            {
                if (rangoFinal[0] != "0" && rangoFinal[0] != "'0'") //Con Rango
                    criteria.Add(NHibernate.Criterion.Restrictions.Between(column, rangoInicial[0], rangoFinal[0]));
                else //sin rango
                    criteria.Add(NHibernate.Criterion.Restrictions.Eq(column, rangoInicial[0]));
            }
        }

        /// <summary>
        /// Arma la cláusula " order by ..." del HQL con los órdenes dados, tal como los escribe un ICriteria de MovimientoInventario.
        /// </summary>
        private string ClausulaOrderBy(params NHibernate.Criterion.Order[] ordenes)
        {
            ICriteria hql = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientoInventario));
            foreach (NHibernate.Criterion.Order orden in ordenes)
                hql.AddOrder(orden);

            int indexSelect = hql.ToString().IndexOf("\r\n") + 2;
            int longitud = hql.ToString().Length - hql.ToString().IndexOf("\r\n") - 2;
            string orderby = hql.ToString().Substring(indexSelect, longitud);
            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby.Replace(" and ", ", ");
            }
            return orderby;
        }

        /// <summary>
        /// Consulta la fecha del último inventario físico por empresa, sucursal, cuentaInventario y articulo partiendo de la fecha inicial proporcionada.
        /// </summary>
        /// <param name="fechaInicial">Fecha inicial en donde se considera hacer la búsqueda hacia atrás del inventario físico</param>
        /// <param name="EmpresaClave">Cadena separada por comas y guiones que representa los identificadores de una o varias Empresas</param>
        /// <param name="SucursalClave">Cadena separada por comas y guiones que representa los identificadores de una o varias Sucursales</param>
        /// <param name="CuentaInventarioClave">Cadena separada por comas y guiones que representa los identificadores de una o varias CuentaInventario</param>
        /// <param name="ArticuloClave">Cadena separada por comas y guiones que representa los identificadores de una o varios ArticulosServicios</param>
        /// <returns>Devuelve la fecha del último inventario físico existente en la tabla basado en los criterios de búsqueda.</returns>
        public DateTime ObtenerFechaUltimoInventarioFisico(string fechaInicial, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave)
        {
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientoInventario));

            #region criteria del query

            criteria.Add(NHibernate.Criterion.Restrictions.Eq("MID.ConceptoEntradaSalida.Clave", int.Parse("201"))); //Siempre será por cada Inventario Físico

            if (!string.IsNullOrEmpty(EmpresaClave))
                GenerarExpressionRangos("MI.Empresa.Id", EmpresaClave, criteria, typeof(int));

            if (!string.IsNullOrEmpty(SucursalClave))
                GenerarExpressionRangos("MI.Sucursal.Id", SucursalClave, criteria, typeof(int));

            if (!string.IsNullOrEmpty(CuentaInventarioClave))
                GenerarExpressionRangos("MID.CuentaInventario.Id", CuentaInventarioClave, criteria, typeof(int));

            if (!string.IsNullOrEmpty(ArticuloClave))
                GenerarExpressionRangos("MID.ArticuloServicio.Id", ArticuloClave, criteria, typeof(int));

            string sCriteria = string.Empty;
            if (!string.IsNullOrEmpty(criteria.ToString()))
                sCriteria = " where " + criteria.ToString();
            else
                sCriteria = string.Empty;
            #endregion
            #region Ordenamiento

            //Ordenamiento por default: Empresa, Sucursal, CuentaInventario, Artículo, Fecha, Hora, Id
            string orderby = ClausulaOrderBy(new NHibernate.Criterion.Order("MI.Empresa.Id", true), new NHibernate.Criterion.Order("MI.Sucursal.Id", true),
                new NHibernate.Criterion.Order("MID.CuentaInventario.Id", true), new NHibernate.Criterion.Order("MID.ArticuloServicio.Id", true),
                new NHibernate.Criterion.Order("MID.Fecha", false), new NHibernate.Criterion.Order("MID.Hora", false), new NHibernate.Criterion.Order("MID.Id", false));

            #endregion

            string sql = string.Format(" Select MID.Fecha from MovimientoInventarioDetalle MID inner join MID.MovimientoInventario MI " + sCriteria + orderby);
            IList listFechaMaxima = FindObjectsByQuery(sql,1);

            if (listFechaMaxima.Count > 0)
                return (DateTime)listFechaMaxima[0];

            return Convert.ToDateTime(fechaInicial);
        }

        public bool EliminarRegistrosMovimientoInventarioyCosteo(MovimientoInventario mi)
        {
            return false;
        }

        #endregion


    }
}
