/*
 * Carries one platform update: its own Id, the platform Id and name, a property name, a process
 * number and name, and a folio. It has no serialization attributes and no logic.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class PlataformaActualizar
    {

        private Int32 _id;
        private Int32 _idPlataforma;
        private String _nombrePropiedad;
        private Int32 _numeroProceso;
        private String _nombreProceso;
        private String _nombrePlataforma;
        private String _folio;

        public Int32 Id { get { return _id; } set { _id = value; } }
        public Int32 IdPlataforma { get { return _idPlataforma; } set { _idPlataforma = value; } }
        public String NombrePropiedad { get { return _nombrePropiedad; } set { _nombrePropiedad = value; } }
        public Int32 NumeroProceso { get { return _numeroProceso; } set { _numeroProceso = value; } }
        public String NombreProceso { get { return _nombreProceso; } set { _nombreProceso = value; } }
        public String NombrePlataforma { get { return _nombrePlataforma; } set { _nombrePlataforma = value; } }
        /// <summary>
        /// Held as a string, while EnvioPlataforma and PlataformaImpresion keep folios as Int64, so
        /// moving values between them needs parsing or formatting.
        /// </summary>
        public String Folio { get { return _folio; } set { _folio = value; } }
    }
}
