namespace VelleLio.CFD.Core
{
    #region Namespaces

    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Esta clase se utiliza para guardar el resultado de la validación
    /// </summary>
    public class CFDResultadoValidacion
    {
        private string _serie;

        private string _folio;

        private string _rfcReceptor;

        /// <summary>
        /// A value type, so an unset date holds DateTime.MinValue rather than null; check for that
        /// before reporting it.
        /// </summary>
        private System.DateTime _fechaEmision;

        public string Serie
        {
            get { return _serie; }
            // Serie, folio and the two RFCs are copied from the validated document for reporting;
            // they may stay null if it could not be read.
            set { _serie = value; }
        }

        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public string RfcReceptor
        {
            get { return _rfcReceptor; }
            set { _rfcReceptor = value; }
        }

        public System.DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        /// <summary>
        /// Gets or sets Indicador para conocer si un documento es del tipo CFD
        /// </summary>
        private bool _esCFD;

        /// <summary>
        /// Gets or sets Indicador para conocer si un documento es del tipo CFD
        /// </summary>
        public bool EsCFD
        {
            get { return _esCFD; }
            // Defaults to false until validation sets it.
            set { _esCFD = value; }
        }

        /// <summary>
        /// Estatus del documento: Cancelado, Anulado, Vigente, etc.
        /// </summary>
        private string _status;

        /// <summary>
        /// Estatus del documento: Cancelado, Anulado, Vigente, etc.
        /// </summary>
        public string Status
        {
            get { return _status; }
            // Free text such as Cancelado or Vigente; nothing here limits it to those values.
            set { _status = value; }
        }

        /// <summary>
        /// RFC que emitió el CFD
        /// </summary>
        private string _rfcEmisor;

        /// <summary>
        /// RFC que emitió el CFD
        /// </summary>
        public string RfcEmisor
        {
            get { return _rfcEmisor; }
            set { _rfcEmisor = value; }
        }

        /// <summary>
        /// Nombre del archivo en el sistema de archivos, sirve para reportar mensajes de error y pistas
        /// </summary>
        private string _nombreXml;

        /// <summary>
        /// Nombre del archivo en el sistema de archivos, sirve para reportar mensajes de error y pistas
        /// </summary>
        public string NombreXml
        {
            get { return _nombreXml; }
            // Used only to name the file in error messages and hints; it plays no part in
            // validation itself.
            set { _nombreXml = value; }
        }

        /// <summary>
        /// Lista con el detalle de cada error o mensaje relacionado con la validación del comprobante
        /// </summary>
        private IList<CFDDetalleValidacion> _detalleValidacion;

        /// <summary>
        /// Lista con el detalle de cada error o mensaje relacionado con la validación del comprobante
        /// </summary>
        public IList<CFDDetalleValidacion> DetalleValidacion
        {
            get { return _detalleValidacion; }
            // Not created by this class, so it is null until assigned; callers must create it
            // before adding entries.
            set { _detalleValidacion = value; }
        }
    }
}
