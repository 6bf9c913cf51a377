using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Shared record-navigation contract; T is the entity type and Id its key type.
    /// </summary>
    public interface IBarraBotones<T, Id>
    {
        /// <summary>
        /// Obtiene el total de registros que existen de la entidad
        /// </summary>
        /// <returns>Total de registros</returns>
        int TotalCount(string filtro, int idUsuario);

        /// <summary>
        /// Oberiene la clave siguiente a la entidad, que se le pase como referencia en los entidades
        /// </summary>
        /// <param name="entidades">Entidades a considerar</param>
        /// <returns>Siguiente clave</returns>
        string BuscarClaveSiguiente(string[] entidades, string filtroClave);

        /// <summary>
        /// Oberiene la clave siguiente a la entidad (experimental) valida en aut num
        /// </summary>
        /// <returns>Siguiente clave</returns>
        string BuscarSiguienteClave();

        /// <summary>
        /// Busca una entidad con el método TextSL
        /// </summary>
        /// <param name="id">Id característica de cada entidad</param>
        IList<ConsultaGenerica> ComboTextSL(Array id, int idUsuario);

        IList<Object> BuscarRFCoCURP(string propiedad, string valor, string filtro, int id);

        IList<Object> BuscarUltimaEntidad(int idEmpresa, int idSucursal);

        IList<Object> BuscarUltimaEntidad1();
    
        /// <summary>
        /// Realiza la busqueda personalizada de la entidad
        /// </summary>
        /// <param name="usuario">Usuario</param>
        /// <param name="empresa">Empresa con la que se esta trabajando en la sesion</param>
        /// <param name="sucursal">Sucursal con la que es esta trabajando en la sesion</param>
        /// <param name="start">Posicion de inicio</param>
        /// <param name="limit">Limite de resultados en la consulta</param>
        /// <param name="query">Texto a encontrar</param>
        /// <param name="fields">Campos en donde se encuentra busca el texto</param>
        /// <param name="sort">Campo en el cual se ordena la consulta</param>
        /// <param name="dirSort">Dirección del ordenamiento</param>
        /// <param name="filtro">Filtros extras</param>
        /// <returns>Lista de resultados</returns>
        IList BusquedaGenerica(Usuario usuario, int empresa, int sucursal, int start, int limit, string query,
            Array fields, Array sort, string dirSort, string filtro);

        /// <summary>
        /// start and limit page the rows of a caller-built HQL query; the total comes back as a
        /// string from the matching count method.
        /// </summary>
        IList BusquedaGenericaSL(String hql, int start, int limit);

        String BusquedaGenericaTotalRegistrosSL(String hql);

        /// <summary>
        /// Property names and values are matched by position, so both arrays must have the same
        /// length and order.
        /// </summary>
        Object GuardarEntidadGenerica(Array propiedades, Array valores, int idUsuario);

        /// <summary>
        /// Returns a single T by criterio, while the other lookups return untyped objects or lists.
        /// </summary>
        T BuscarEntidadPorCriterio(int criterio, int id, Array subclaves, string filtroClave, string[] filtro, int idUsuario,int emp,int suc,int art);

        Object BuscarEntidadPorPropiedades(Array claves, String filtroClave);

        /// <summary>
        /// Validar la clave o nombre de un registro si está denifido o no y regresar la cantidad de registros y si es un nombre
        /// regresa cuenta bancaria.
        /// </summary>
        /// <param name="filtro"></param>
        /// <param name="entidad"></param>
        /// <returns></returns>
        String[] ValidarRegistroDuplicado(String filtro, String entidad);

        /// <summary>
        /// Takes the same paging, sort and filter arguments as BusquedaGenerica but with a user id,
        /// and returns the query text instead of running it.
        /// </summary>
        String ObtenerHQLBusquedaGenerica(int idUsuario, int empresa, int sucursal, int start, int limit, string query, Array fields, Array sort, string dirSort, string filtro);

    }
}
