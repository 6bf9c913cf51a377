/*
 * Holds a cash-register closing authorization: the company, branch and cashier it applies to, the
 * closing date, an authorization number and a flag for whether it is still in force. Unlike most
 * types beside it, it has no DataContract or DataMember attributes, and each property is a plain
 * pass-through to its field.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class AutorizacionCorteCaja
    {

        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private UsuarioDTO _cajero;
        private DateTime _fechaCorte;
        /// <summary>
        /// Kept as text, so leading zeros and non-digit characters survive unchanged.
        /// </summary>
        private string _numeroAutorizacion;
        /// <summary>
        /// Defaults to false, so a newly built instance counts as not in force until it is set.
        /// </summary>
        private bool _vigente;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        public UsuarioDTO Cajero
        {
            get { return _cajero; }
            set { _cajero = value; }
        }
        public DateTime FechaCorte
        {
            get { return _fechaCorte; }
            set { _fechaCorte = value; }
        }
        public string NumeroAutorizacion
        {
            get { return _numeroAutorizacion; }
            set { _numeroAutorizacion = value; }
        }
        public bool Vigente
        {
            get { return _vigente; }
            set { _vigente = value; }
        }
    }
}
