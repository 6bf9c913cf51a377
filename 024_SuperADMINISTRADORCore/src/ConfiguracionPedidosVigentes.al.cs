/*
 * Holds the settings for current orders per company, branch and document type: a series, an hour
 * value, overdue-balance rules, two authorizing users and display switches. It is a plain class
 * without data-contract attributes. Its Constructors, Events and Methods regions are empty, which
 * leaves it the implicit parameterless constructor and simple get and set properties.
 */
using System;
using System.ServiceModel;
using SuperADMINISTRADOR.Core;
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionPedidosVigentes 
    {
        #region Declarations
        private Int32 _id;
        private Int32 _idEmpresa;
        private Int32 _idSucursal;
        private Int32 _idTipoComprobante;
        private String _serie;
        /// <summary>
        /// Named without the underscore prefix and exposed as HoraMinimaMarcarRojo; stored as an
        /// Int32 with no range check, and 0 on a new instance.
        /// </summary>
        private Int32 horaMinimaMarcarRojo;
        /// <summary>
        /// NoFacturarConSaldoVencido and NumeroDiasSaldoVencido are separate values; the day count
        /// is kept even when the flag is false.
        /// </summary>
        private Boolean _noFacturarConSaldoVencido;

        private Int32 _numeroDiasSaldoVencido;
        /// <summary>
        /// Two independent authorizer slots; either may be null, and nothing here stops both from
        /// holding the same user.
        /// </summary>
        private UsuarioDTO _usuarioAutoriza;
        private UsuarioDTO _usuarioAutoriza2;
        private Boolean _seleccionarSerieAlFacturar;
        /// <summary>
        /// A plain flag; nothing in this class relates it to HoraMinimaMarcarRojo.
        /// </summary>
        private Boolean _noTomarHorasVigencia;
        private Boolean _soloMostrarDelVendedorAsignado;
        #endregion

        #region Constructors

        #endregion

        #region Events
        #endregion

        #region Methods
        #endregion

        #region Properties

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public Int32 IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        public Int32 IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        public Int32 IdTipoComprobante
        {
            get { return _idTipoComprobante; }
            set { _idTipoComprobante = value; }
        }
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public Int32 HoraMinimaMarcarRojo
        {
            get { return horaMinimaMarcarRojo; }
            set { horaMinimaMarcarRojo = value; }
        }
        public Boolean NoFacturarConSaldoVencido
        {
            get { return _noFacturarConSaldoVencido; }
            set { _noFacturarConSaldoVencido = value; }
        }
        public Int32 NumeroDiasSaldoVencido
        {
            get { return _numeroDiasSaldoVencido; }
            set { _numeroDiasSaldoVencido = value; }
        }

        public UsuarioDTO UsuarioAutoriza
        {
            get { return _usuarioAutoriza; }
            set { _usuarioAutoriza = value; }
        }

        public UsuarioDTO UsuarioAutoriza2
        {
            get { return _usuarioAutoriza2; }
            set { _usuarioAutoriza2 = value; }
        }

        public Boolean SeleccionarSerieAlFacturar
        {
            get { return _seleccionarSerieAlFacturar; }
            set { _seleccionarSerieAlFacturar = value; }
        }

        public Boolean NoTomarHorasVigencia
        {
            get { return _noTomarHorasVigencia; }
            set { _noTomarHorasVigencia = value; }
        }

        public Boolean SoloMostrarDelVendedorAsignado
        {
            get { return _soloMostrarDelVendedorAsignado; }
            set { _soloMostrarDelVendedorAsignado = value; }
        }

        #endregion
    }
}
