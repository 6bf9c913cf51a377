/*
 * Import record for one poliza header: company and branch keys, month, type, number, date,
 * concept, state, cheque number and a list of CapturaPolizaDetalleImportar lines. Each value is a
 * private field behind a plain property. The constructor sets up Detalle and EstadoPoliza so a new
 * instance can take detail lines at once.
 */
using System;
using System.Collections.Generic;

namespace VelleLio.Infraestructure.Core
{
    #region Importar
    public class CapturaPolizaImportar : EntidadBaseImportar
    {
        #region Members
        private int _empresaClave;
        private int _sucursalClave;

        private int _mes;
        private string _tipoPoliza;
        private int _numeroPoliza;
        private DateTime _fecha;
        private string _conceptoPoliza;
        private List<CapturaPolizaDetalleImportar> _detalle;

        private int _estadoPoliza;

        private int _numeroCheque;
        #endregion

        #region Constructor
        /// <summary>
        /// Detalle is checked through its property and filled only when null, so the list exists
        /// before any caller adds lines. The setter can still replace it with another list or with
        /// null later.
        /// </summary>
        public CapturaPolizaImportar()
        {
            if (Detalle == null)
            {
                Detalle = new List<CapturaPolizaDetalleImportar>();
            }

            // EstadoPoliza starts at 1 instead of the int default of 0; every other field keeps
            // its default until set.
            EstadoPoliza = 1;

        }
        #endregion

        #region Properties
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        public int NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public string ConceptoPoliza
        {
            get { return _conceptoPoliza; }
            set { _conceptoPoliza = value; }
        }

        public List<CapturaPolizaDetalleImportar> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        public int EstadoPoliza
        {
            get { return _estadoPoliza; }
            set { _estadoPoliza = value; }
        }

        public int NumeroCheque
        {
            get { return _numeroCheque; }
            set { _numeroCheque = value; }
        }
        #endregion
    }
    #endregion
}
