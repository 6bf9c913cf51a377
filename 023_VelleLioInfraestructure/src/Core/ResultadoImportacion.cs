using System;
using System.Collections.Generic;
using VelleLio.CFD.Core;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Resultado de la migración de catálogos desde archivos XML de CFDI (IServiciosCFD.MigrarCatalogosDesdeXML):
    /// los errores, lo leído de los archivos y los contadores del resumen.
    /// </summary>
    public class ResultadoImportacion
    {
        public String Errores { get; set; }
        public IList<Concepto> Conceptos { get; set; }
        public IList<Receptor> Clientes { get; set; }
        public IList<Comprobante> Comprobantes { get; set; }
        public int NumeroArchivosProcesados { get; set; }
        public int NumeroComprobantesIngreso { get; set; }
        public int NumeroComprobantesEgreso { get; set; }
        public int NumeroClientes { get; set; }
        public int NumeroArticulos { get; set; }
        public int NumeroImpuestos { get; set; }
    }
}
