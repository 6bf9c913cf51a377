using System;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Opciones de la importación de una tabla o catálogo: el tipo de catálogo, el contenido del archivo y
    /// si se conservan, actualizan o sólo eliminan los registros existentes.
    /// </summary>
    public class ImportarCatalogoUI
    {
        public int IdAccion { get; set; }
        public string NombreTabla { get; set; }
        public bool ImportarTabla { get; set; }
        public bool ImportarCatalogo { get; set; }
        public int TipoCatalogo { get; set; }
        /// <summary>Contenido del archivo en una sola cadena.</summary>
        public string FileString { get; set; }
        public DateTime? FechaAplicacion { get; set; }
        /// <summary>Indica si se conservan los registros existentes en las tablas que se importan.</summary>
        public bool NoEliminarRegistros { get; set; }
        /// <summary>Indica que no se insertan datos: sólo se eliminan los registros importados.</summary>
        public bool SoloEliminarRegistros { get; set; }
        /// <summary>Indica si se actualizan los registros que ya están en las tablas.</summary>
        public bool ActualizarRegistroExistente { get; set; }
    }
}
