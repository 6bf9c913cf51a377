/*
 * Declares a service for system tables: listing tables and columns, CSV export, loading content or
 * predefined data, catalog import and policy file previews. Besides methods it exposes settable
 * properties, so an implementing instance can hold values such as ErrorLog, Registros and IdPoliza
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace VelleLio.Infraestructure.Core.BusinessInterfaces
{
    public interface IServiciosTablaSistema
    {

	    List<CapturaPolizaImportar> ObtenerPolizasImportarPreview(string FileString);

        List<TransaccionPolizaNomina> ObtenerPolizaCapturaSATPreview(string FileString);

        /// <summary>
        /// Like ObtenerColumnas and ExisteTabla, this takes the connection string as an argument.
        /// BuscarTablas defaults it to an empty literal instead.
        /// </summary>
        DataTable ObtenerColumnasTodasTablas(string Conn);
        IList<TablaSistema> BuscarTablas(string connectionString = "");
        DataTable ObtenerColumnas(string Conn, TablaSistema entity);

        bool Predefinido { get; set; }

        string ErrorLog { get; set; }

        string Registros { get; set; }

        string CrearArchivoCSVContenidoTabla(TablaSistema entity);
        string ObtenerArchivoTabla(IList<TablaSistema> tablas, String esCatalogo, int catalogo);

        /// <summary>
        /// Obtiene un identificador unico
        /// </summary>
        /// <returns></returns>
        string ObtenerNombreRandom();

        void CargarContenidoTabla(TablaSistema entity, EnumTipoAccionImportarTabla tipoAccion);
        long IdPoliza { get; set; }

        void CargarPredefinidoTabla(TablaSistema entity);

        int ImportarCatalogo(ImportarCatalogoUI entityUI);

        /// <summary>
        /// The layout columns come as an untyped ArrayList and the column delimiter as a string.
        /// </summary>
        string CrearArchivoCSVContenidoTablaLayout(TablaSistema entity, int catalogo, System.Collections.ArrayList LayoutColumnas, string delimeterColCSV);
        bool ExisteTabla(string conn, string nombreTabla);

	    DataTable ObtenerTablasRelacionadas(string connectionString);
    }
}
