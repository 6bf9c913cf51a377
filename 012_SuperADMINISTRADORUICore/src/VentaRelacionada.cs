/*
 * One sale related to another, for display: branch name and ids, a Tipo label, SerieFolio,
 * emission and optional cancellation times, document type id, Serie, Folio and a SegundoNivel
 * string. Two render getters turn the times into text on each read. Every other property is a
 * plain stored value.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaRelacionada
    {
        private String _nombreSucursal;
        public String NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; }
        }
        private int _idEmpresa;
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        private int _idSucursal;
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        private String _tipo;
        public String Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        private String _serieFolio;
        /// <summary>
        /// Stored text, separate from the Serie and Folio properties further down; changing those
        /// does not update it.
        /// </summary>
        public String SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
        private DateTime _emision;
        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; }
        }
        private DateTime? _cancelacion;
        public DateTime? Cancelacion
        {
            get { return _cancelacion; }
            set { _cancelacion = value; }
        }
        //RENDERS
        public String EmisionRender{
            get
            {
                // hh is the 12-hour hour and the pattern has no AM/PM part, so 14:05:09 and
                // 02:05:09 both print as 02:05:09.
                return Emision.ToString("dd/MM/yyyy hh:mm:ss");
            }
        }
        public String CancelacionRender
        {
            get
            {
                // Empty text when there is no cancellation time, otherwise the same 12-hour
                // pattern as EmisionRender.
                return Cancelacion != null ? Cancelacion.Value.ToString("dd/MM/yyyy hh:mm:ss") : "";
            }
        }

        private int _idDocumentoVenta;

        public int IdDocumentoVenta
        {
            get { return _idDocumentoVenta; }
            set { _idDocumentoVenta = value; }
        }

        private string _serie;

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        private long _folio;

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        private string _segundoNivel;

        /// <summary>
        /// Free text, not read by anything in this class.
        /// </summary>
        public string SegundoNivel
        {
            get { return _segundoNivel; }
            set { _segundoNivel = value; }
        }

    }
}
