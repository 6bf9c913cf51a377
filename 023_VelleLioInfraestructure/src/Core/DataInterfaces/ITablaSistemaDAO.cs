using System;
using System.Collections.Generic;
using System.Data;

namespace VelleLio.Infraestructure.Core.DataInterfaces
{
    /// <summary>
    /// Reads table structure and data from a chosen connection and writes rows back. Some methods
    /// take a connection string, others only the TablaSistema.
    /// </summary>
    public interface ITablaSistemaDAO
    {
        /// <summary>
        /// Obtiene las columnas de todas las tablas del sistema para implementarlos en upsize
        /// </summary>
        /// <param name="Conn"></param>
        /// <returns></returns>
        DataTable ObtenerColumnasTodasTablas(string Conn);
        /// <summary>
        /// Obtener las tablas de la conexión que el usuario ha elegido
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        IList<TablaSistema> BuscarTablas(String connectionString);
        /// <summary>
        /// Obtener la lista de los campos de la conexión que el usuario ha elegido
        /// </summary>
        /// <param name="Conn"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        DataTable ObtenerColumnas(string Conn, TablaSistema entity);
        /// <summary>
        /// Obtener los datos de una tabla
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        DataTable ObtenerDatosTabla(TablaSistema entity);
        /// <summary>
        /// Obtiene registros de un catalogo en especifico, donde se interprete como verdadero o falso el campo ix_sistema
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="catalogo">0-Todos los registros; 1-Solo registros con verdadero en el campo ix_sistema; 2-Solo registros con ix_sistema falso o null</param>
        /// <returns></returns>
        DataTable ObtenerDatosSelectivosTabla(TablaSistema entity, int catalogo);
        /// <summary>
        /// Obtener una tabla vacía que será la tabla de la base de datos de vellelio
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        DataTable ObtenerTablaVacia(TablaSistema entity);
        /// <summary>
        /// Generar e insertar registro a la tabla
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="dr"></param>
        /// <param name="Columnas"></param>
        /// <param name="Predefinido">Este regalo sera predefinido o customizado</param>
        void InsertarRegistroTabla(TablaSistema entity, DataRow dr, String Columnas, bool Predefinido);
        /// <summary>
        /// Actualizar registro de la tabla según su llave primaria
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="dr"></param>
        /// <param name="Columnas"></param>
        void ActualizarRegistroTabla(TablaSistema entity, DataRow dr, String Columnas);
        /// <summary>
        /// Comprueba si una tabla existe en la base de datos
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="nombreTabla"></param>
        /// <returns></returns>
        bool ExisteTabla(string conn, string nombreTabla);
        /// <summary>
        /// Obtiene la lista de relaciones de las tablas
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        DataTable ObtenerTablasRelacionadas(string connectionString);
        /// <summary>
        /// No connection string is passed, so the connection comes from the implementation's own
        /// state.
        /// </summary>
        DataTable ObtenerDatosTablaQuery(string SQL);
    }
}
