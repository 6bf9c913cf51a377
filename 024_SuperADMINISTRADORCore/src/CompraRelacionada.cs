/*
 * Describes one related purchase document: the company and branch it belongs to, a type string,
 * emission and optional cancellation dates, the document id, a second-level string, and both a
 * combined SerieFolio and separate Serie and Folio values. Every property is a plain get/set over
 * its own field.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class CompraRelacionada
    {
        private String _nombreSucursal;
        private int _idEmpresa;
        private int _idSucursal;
        private String _tipo;
        /// <summary>
        /// SerieFolio is stored independently of Serie and Folio. Setting either side never changes
        /// the other, so a reader sees only what was assigned to each.
        /// </summary>
        private String _serieFolio;
        private DateTime _emision;
        /// <summary>
        /// Emision is non-nullable while Cancelacion is nullable, so null can mark a document with
        /// no cancellation date, and an unset Emision reads DateTime.MinValue.
        /// </summary>
        private DateTime? _cancelacion;
        private int _idDocumentoCompra;
        private String _serie;
        private long _folio;
        private String _segundoNivel;

        public String NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        public String Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public String SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; }
        }

        public DateTime? Cancelacion
        {
            get { return _cancelacion; }
            set { _cancelacion = value; }
        }

        public int IdDocumentoCompra
        {
            get { return _idDocumentoCompra; }
            set { _idDocumentoCompra = value; }
        }

        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public String SegundoNivel
        {
            get { return _segundoNivel; }
            set { _segundoNivel = value; }
        }

    }
}
