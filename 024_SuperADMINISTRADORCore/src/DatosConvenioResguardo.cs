/*
 * Carries the data for one record as a plain bag of settable values: an Int32 Id, a set of name,
 * position and identification strings, and contact and month-count values. Nothing validates or
 * links the values. Every string starts null, and Id and Meses start at 0 until a caller sets
 * them.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class DatosConvenioResguardo
    {
        private Int32 _id;
        private string _representante;
        private string _puestoRepresentante;
        private string _solicitanteResponsable;
        private string _identificacion;
        private string _numeroIdentificacion;
        private string _puestoRealizaEntrega;
        /// <summary>
        /// NombreRealizaEntrega reads and writes this field. Unlike its neighbours, the field has
        /// no underscore prefix, so any rename must update both places.
        /// </summary>
        private string nombreRealizaEntrega;
        private string _nombreSucursal;
        private string _nombreCliente;
        private string _nombreUsuarioElabora;

        public Int32 Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        public string Representante
        {
            get { return this._representante; }
            set { this._representante = value; }
        }
        public string PuestoRepresentante
        {
            get { return this._puestoRepresentante; }
            set { this._puestoRepresentante = value; }
        }
        public string SolicitanteResponsable
        {
            get { return this._solicitanteResponsable; }
            set { this._solicitanteResponsable = value; }
        }
        public string Identificacion
        {
            get { return this._identificacion; }
            set { this._identificacion = value; }
        }
        public string NumeroIdentificacion
        {
            get { return this._numeroIdentificacion; }
            set { this._numeroIdentificacion = value; }
        }
        public string PuestoRealizaEntrega
        {
            get { return this._puestoRealizaEntrega; }
            set { this._puestoRealizaEntrega = value; }
        }
        public string NombreRealizaEntrega
        {
            get { return this.nombreRealizaEntrega; }
            set { this.nombreRealizaEntrega = value; }
        }
        public string NombreSucursal
        {
            get { return this._nombreSucursal; }
            set { this._nombreSucursal = value; }
        }
        public string NombreCliente
        {
            get { return this._nombreCliente; }
            set { this._nombreCliente = value; }
        }
        public string NombreUsuarioElabora
        {
            get { return this._nombreUsuarioElabora; }
            set { this._nombreUsuarioElabora = value; }
        }

        /// <summary>
        /// Celular, Meses and Email are auto-properties with hidden backing storage, so no other
        /// member can reach their values except through the properties. Meses is a plain int with
        /// no range check, so zero or negative values pass through unchanged.
        /// </summary>
        public string Celular { get; set; }
        public int Meses { get; set; }
        public string Email { get; set; }
    }
}
