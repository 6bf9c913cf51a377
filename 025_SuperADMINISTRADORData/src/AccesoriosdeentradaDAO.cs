/*
 * Data-access classes, one per domain entity, each built on the generic NHibernate DAO with the
 * entity type and its key type. Most classes only forward their constructor string to the base
 * class and rely on its inherited operations. A few add queries: a bulk delete that turns any
 * failure into a business exception, lookups by exact name limited to one row, a lookup of the
 * discount with the highest Clave, a projection of a line's discount, and sales-forecast queries.
 * Every added query uses the current session from the base class's session factory, so a session
 * must already be bound to the calling context.
 */
using System;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using NHibernate;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using System.Data;
using NHibernate.Exceptions;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Adds one delete to the generic operations for Subsubrubro.
    /// </summary>
    public class SubsubrubroDAO : GenericNHibernateDAO<Subsubrubro, int>, ISubsubrubroDAO
    {
        /// <summary>
        /// The string is passed unchanged to the generic base, which owns the session factory used
        /// by every query below.
        /// </summary>
        public SubsubrubroDAO(string sf)
            : base(sf)
        {
        }

        public void Eliminar(Subsubrubro entity)
        {
            // The query is built before the try block, so a null entity throws a
            // NullReferenceException rather than the VelleLioException below. The HQL delete runs
            // as a bulk statement straight against the database, so NHibernate cascades and
            // entities already loaded in the session are not updated.
            string hql = string.Format("delete Subsubrubro entity where entity.Id = {0}; ", entity.Id);
            // Every failure here, whatever its cause, reaches the caller as a VelleLioException
            // with the assigned-accounting-accounts message, and the underlying exception is not
            // passed on.
            try
            {
                ((base._sf as SessionFactory).GetCurrentSession()).CreateQuery(hql).ExecuteUpdate();
            }
            catch (Exception ex)
            {
                throw new VelleLioException("No se puede eliminar el SubSubRubro ya que tiene asignadas Cuentas Contables.");
            }
        }  
    }

    /// <summary>
    /// Exposes only the inherited generic operations for VentaNotaCreditoRelacionada.
    /// </summary>
    public class VentaNotaCreditoRelacionadaDAO : GenericNHibernateDAO<VentaNotaCreditoRelacionada, int>, IVentaNotaCreditoRelacionadaDAO
    {
        public VentaNotaCreditoRelacionadaDAO(string sf)
            : base(sf)
        {
        }       
    }

    public class PuestoDesempenaDAO : GenericNHibernateDAO<PuestoDesempena, int>, IPuestoDesempenaDAO
    {
        public PuestoDesempenaDAO(string sf)
            : base(sf)
        {
        }

        /// <summary>
        /// Exact equality on Nombre; SetMaxResults(1) keeps UniqueResult from throwing when several
        /// rows share the name and returns one of them. With no match the result is null, which
        /// replaces the new instance created first.
        /// </summary>
        public PuestoDesempena ObtenerPuestoDesempenaPorNombre(string nombre)
        {
            PuestoDesempena puestoDesempena = new PuestoDesempena();
            ICriteria criteria = ((base._sf as SessionFactory).GetCurrentSession()).CreateCriteria(typeof(PuestoDesempena));
            criteria.Add(Restrictions.Eq("Nombre", nombre));
            criteria.SetMaxResults(1);
            puestoDesempena = (PuestoDesempena)criteria.UniqueResult();
            return puestoDesempena;
        }
    }

    public class GrupoPerteneceDAO : GenericNHibernateDAO<GrupoPertenece, int>, IGrupoPerteneceDAO
    {
        public GrupoPerteneceDAO(string sf)
            : base(sf)
        {
        }

        /// <summary>
        /// Same lookup as the PuestoDesempena one: exact Nombre match, at most one row, null when
        /// nothing matches.
        /// </summary>
        public GrupoPertenece ObtenerGrupoPertenecePorNombre(string nombre)
        {
            GrupoPertenece grupoPertenece = new GrupoPertenece();
            ICriteria criteria = ((base._sf as SessionFactory).GetCurrentSession()).CreateCriteria(typeof(GrupoPertenece));
            criteria.Add(Restrictions.Eq("Nombre", nombre));
            criteria.SetMaxResults(1);
            grupoPertenece = (GrupoPertenece)criteria.UniqueResult();
            return grupoPertenece;
        }
    }

    public class TiposdeEstatusdeLotesDAO : GenericNHibernateDAO<TiposdeEstatusdeLotes, int>, ITiposdeEstatusdeLotesDAO
    {
        public TiposdeEstatusdeLotesDAO(string sf)
            : base(sf)
        {
        }       
    }

    public class MesDAO : GenericNHibernateDAO<Mes, int>, IMesDAO
    {
        public MesDAO(string sf)
            : base(sf)
        {
        }
    }

    public class DescuentoListaPrecioDAO : GenericNHibernateDAO<DescuentoListaPrecio, int>, IDescuentoListaPrecioDAO
    {
        public DescuentoListaPrecioDAO(string sf)
            : base(sf)
        {
        }

        public DescuentoListaPrecio BuscarUltimoDescuento()
        {
            // The subquery picks the highest Clave in the whole table and the outer query returns
            // the rows carrying that value. With Claves 3 and 7 the row with Clave 7 comes back;
            // if two rows both had Clave 7, UniqueResult would throw because more than one row
            // matches.
            string hql = "from DescuentoListaPrecio as entidad " +
                "where entidad.Clave = (select max(entidad2.Clave) " +
                "from  DescuentoListaPrecio as entidad2) ";

            var ultimoDescuento = new DescuentoListaPrecio();
            var query = ((base._sf as SessionFactory).GetCurrentSession()).CreateQuery(hql);

            ultimoDescuento = query.UniqueResult<DescuentoListaPrecio>();
            IList<PorcentajeDescuento> porcentajes = new List<PorcentajeDescuento>();
            // An empty table yields null from UniqueResult; the caller then gets a fresh, unsaved
            // DescuentoListaPrecio rather than null.
            if (ultimoDescuento == null)
            {
                return new DescuentoListaPrecio();
            }
            porcentajes = ultimoDescuento.PorcentajeDescuento;
            ultimoDescuento.PorcentajeDescuento = porcentajes;
            return ultimoDescuento;
        }

        public DescuentoListaPrecio ObtenerDescuentoListaPrecio(Linea linea)
        {
            // Starts from Linea, not from DescuentoListaPrecio, and projects the line's Descuento
            // property. CreateAlias joins Descuento as an inner join, so a line with no discount,
            // or an Id with no line, gives null.
            var descuentoLinea = ((base._sf as SessionFactory).GetCurrentSession()).CreateCriteria(typeof(Linea))
                .CreateAlias("Descuento", "descuento")
                .Add(Restrictions.Eq("Id", linea.Id))
                .SetProjection(Projections.ProjectionList().Add(Projections.Property("Descuento")));
            // Only linea.Id is read, so the passed Linea need not be loaded in this session, but
            // it must not be null.
            return descuentoLinea.UniqueResult<DescuentoListaPrecio>();       
        }
    }

    public class HistoricoPreciosDAO : GenericNHibernateDAO<HistoricoPrecios, int>, IHistoricoPreciosDAO
    {
        public HistoricoPreciosDAO(string sf)
            : base(sf)
        {
        }       
    }

    public class ExistenciaRegistroPuntualDAO : GenericNHibernateDAO<ExistenciaRegistroPuntual, int>, IExistenciaRegistroPuntualDAO
    {
        public ExistenciaRegistroPuntualDAO(string sf)
            : base(sf)
        {
        }
    }

    public class OperadorDAO : GenericNHibernateDAO<Operador, int>, IOperadorDAO
    {
        public OperadorDAO(string sf)
            : base(sf)
        {
        }
    }

    public class TipoPagoDAO : GenericNHibernateDAO<TipoPago, int>, ITipoPagoDAO
    {
        public TipoPagoDAO(string sf)
            : base(sf)
        {
        }
    }

    public class TipoConductoEntregaDAO : GenericNHibernateDAO<TipoConductoEntrega, int>, ITipoConductoEntregaDAO
    {
        public TipoConductoEntregaDAO(string sf)
            : base(sf)
        {
        }
    }

    public class TipoCalculoIVADAO : GenericNHibernateDAO<TipoCalculoIVA, int>, ITipoCalculoIVADAO
    {
        public TipoCalculoIVADAO(string sf)
            : base(sf)
        {
        }
    }

    public class PredefinidoClienteDAO : GenericNHibernateDAO<PredefinidoCliente, int>, IPredefinidoClienteDAO
    {
        public PredefinidoClienteDAO(string sf)
            : base(sf)
        {
        }
    }

    public class TiempoRecordatorioDAO : GenericNHibernateDAO<TiempoRecordatorio, int>, ITiempoRecordatorioDAO
    {
        public TiempoRecordatorioDAO(string sf)
            : base(sf)
        {
        }

    }

    public class ProduccionUnitariaCostoDirectoIndirectoDAO : GenericNHibernateDAO<ProduccionUnitariaCostoDirectoIndirecto, int>, IProduccionUnitariaCostoDirectoIndirectoDAO
    {
        public ProduccionUnitariaCostoDirectoIndirectoDAO(string sf)
            : base(sf)
        {
        }
    }

    public class ProveedorXmlRecibidoDAO : GenericNHibernateDAO<ProveedorXmlRecibido, int>, IProveedorXmlRecibidoDAO
    {
        public ProveedorXmlRecibidoDAO(string sf)
            : base(sf)
        {
        }
    }

    public class UnidadMedidaComercioExteriorDAO : GenericNHibernateDAO<UnidadMedidaComercioExterior, int>, IUnidadMedidaComercioExteriorDAO
    {
        public UnidadMedidaComercioExteriorDAO(string sf)
            : base(sf)
        {
        }
    }

    public class FiltrosDetalleVentaDAO : GenericNHibernateDAO<FiltrosDetalleVenta, int>, IFiltrosDetalleVentaDAO
    {
        public FiltrosDetalleVentaDAO(string sf)
            : base(sf)
        {
        }
    }

    public class OrdenSalidaVehiculoDAO : GenericNHibernateDAO<OrdenSalidaVehiculo, int>, IOrdenSalidaVehiculoDAO
    {
        public OrdenSalidaVehiculoDAO(string sf)
            : base(sf)
        {
        }
    }

    public class c_TasaOCuotaDAO : GenericNHibernateDAO<c_TasaOCuota, int>, Ic_TasaOCuotaDAO
    {
        public c_TasaOCuotaDAO(string sf)
            : base(sf)
        {
        }
    }

    public class c_MonedaDAO : GenericNHibernateDAO<c_Moneda, int>, Ic_MonedaDAO
    {
        public c_MonedaDAO(string sf)
            : base(sf)
        {
        }
    }

    public class TipoEntregaParcialDAO : GenericNHibernateDAO<TipoEntregaParcial, int>, ITipoEntregaParcialDAO
    {
        public TipoEntregaParcialDAO(string sf)
            : base(sf)
        {
        }
    }

    public class MotivoVisitaDAO : GenericNHibernateDAO<MotivoVisita, int>, IMotivoVisitaDAO
    {
        public MotivoVisitaDAO(string sf)
            : base(sf)
        {
        }
    }

    public class TipoRetencionDAO : GenericNHibernateDAO<TipoRetencion, int>, ITipoRetencionDAO
    {
        public TipoRetencionDAO(string sf)
            : base(sf)
        {
        }
    }

    public class TipoDividendoDAO : GenericNHibernateDAO<TipoDividendo, int>, ITipoDividendoDAO
    {
        public TipoDividendoDAO(string sf)
            : base(sf)
        {
        }
    }

    public class RetencionComplementoDAO : GenericNHibernateDAO<RetencionComplemento, int>, IRetencionComplementoDAO
    {
        public RetencionComplementoDAO(string sf)
            : base(sf)
        {
        }
    }

    /// <summary>
    /// Exposes only the inherited generic operations for LineaComision.
    /// </summary>
    public class LineaComisionDAO : GenericNHibernateDAO<LineaComision, int>, ILineaComisionDAO
    {
        public LineaComisionDAO(string sf)
            : base(sf)
        {
        }

    }

    public class ProyeccionesParaPronosticosDAO : GenericNHibernateDAO<ProyeccionesParaPronosticos, int>, IProyeccionesParaPronosticosDAO
    {
        public ProyeccionesParaPronosticosDAO(string sf)
            : base(sf)
        {
        }
    }

    public class PronosticoVentaDAO : GenericNHibernateDAO<PronosticoVenta, int>, IPronosticoVentaDAO
    {
        public PronosticoVentaDAO(string sf)
            : base(sf)
        {
        }

        /// <summary>
        /// Filters forecasts by exact year, month and the vendor's Clave, joining through the
        /// Vendedor association.
        /// </summary>
        public List<PronosticoVenta> BuscarPronosticosVentas(int idEmpresa, int claveVendedor, int anio, int mes)
        {
            try
            {
                List<PronosticoVenta> lista = new List<PronosticoVenta>();
                // The numbers are concatenated straight into the HQL text, so they are formatted
                // by int.ToString.
                IList ar = FindObjectsByQuery("from PronosticoVenta aps where 1=1 and aps.Anio = " + anio + " and aps.Mes = " + mes + " and aps.Vendedor.Clave = " + claveVendedor, 1);
                // When nothing matches, the initial empty list is returned, so callers never get
                // null.
                if (ar.Count > 0)
                {
                    lista = ar.Cast<PronosticoVenta>().ToList();
                }
                return lista;
            }
            catch
            {
                return new List<PronosticoVenta>();
            }
        }

        public List<int> ObtenerUltimosAñosPronosticoVentas(int idEmpresa)
        {
            // Returns each year once, for forecasts whose vendor belongs to the given company. The
            // query has no ordering, so the years come back in whatever order the database returns
            // them. Unlike the search above, exceptions here reach the caller.
            List<int> AniosVentas = FindObjectsByQuery("select distinct Anio from PronosticoVenta ap where ap.Vendedor.Empresa.Id = " + idEmpresa, 1).Cast<int>().ToList();
            return AniosVentas;
        }

        public bool EliminarPronosticoVentas(int idPronosticoVenta)
        {
            // Bulk delete by Id; ExecuteUpdate returns the number of rows removed. An Id with no
            // row gives 0 and so false; an Id with a row gives 1 and true.
            int Eliminados = _sf.GetCurrentSession().CreateQuery("delete from PronosticoVenta ap where ap.Id = " + idPronosticoVenta + " ").ExecuteUpdate();
            return Eliminados > 0 ? true : false;
        }
    }

    /// <summary>
    /// Exposes only the inherited generic operations for cp_TipoDeTrafico.
    /// </summary>
    public class cp_TipoDeTraficoDAO : GenericNHibernateDAO<cp_TipoDeTrafico, int>, Icp_TipoDeTraficoDAO
    {
        public cp_TipoDeTraficoDAO(string sf): base(sf)
        {
        }
    }

    public class cp_ParteTransporteDAO : GenericNHibernateDAO<cp_ParteTransporte, int>, Icp_ParteTransporteDAO
    {
        public cp_ParteTransporteDAO(string sf)
            : base(sf)
        {
        }
    }

    public class cp_ContenedorMaritimoDAO : GenericNHibernateDAO<cp_ContenedorMaritimo, int>, Icp_ContenedorMaritimoDAO
    {
        public cp_ContenedorMaritimoDAO(string sf)
            : base(sf)
        {
        }
    }

    public class cp_ClaveProdServCPDAO : GenericNHibernateDAO<cp_ClaveProdServCP, int>, Icp_ClaveProdServCPDAO
    {
        public cp_ClaveProdServCPDAO(string sf)
            : base(sf)
        {
        }
    }

    /// <summary>
    /// Exposes only the inherited generic operations for CorteCajaChica.
    /// </summary>
    public class CorteCajaChicaDAO : GenericNHibernateDAO<CorteCajaChica, int>, ICorteCajaChicaDAO
    {
        public CorteCajaChicaDAO(string sf)
            : base(sf)
        {
        }
    }

    public class cp_RegistroISTMODAO : GenericNHibernateDAO<cp_RegistroISTMO, int>, Icp_RegistroISTMODAO
    {
        public cp_RegistroISTMODAO(string sf)
            : base(sf)
        {
        }
    }

    /// <summary>
    /// The only class here keyed by long instead of int, so inherited lookups for
    /// ConfirmacionDepositoMovimiento take a long Id.
    /// </summary>
    public class ConfirmacionDepositoMovimientoDAO : GenericNHibernateDAO<ConfirmacionDepositoMovimiento, long>, IConfirmacionDepositoMovimientoDAO
    {
        public ConfirmacionDepositoMovimientoDAO(string sf)
            : base(sf)
        {
        }
    }

}
