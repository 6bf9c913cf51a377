/*
 * Describes one transfer sent from a company and branch, identified by serie and folio, with the
 * inventory accounts involved and a Recibir flag; setters store values without notification. Its
 * Render properties build display text from the issue date, the first account's name, and the
 * serie and folio joined together.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TraspasoTransito
    {
        #region Campos
        private long _idVenta;
        private EmpresaDTO _empresaEnvia;
        private SucursalDTO _sucursalEnvia;
        private DateTime _fechaEmision;
        private string _serie;
        private long _folio;
        private ListaCuentaInventario _cuentasInventarioIntervienen;
        /// <summary>
        /// Plain bool, false until set; nothing here changes it.
        /// </summary>
        private bool _recibir;
        #endregion

        #region Propiedades
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        public EmpresaDTO EmpresaEnvia
        {
            get { return _empresaEnvia; }
            set { _empresaEnvia = value; }
        }

        public SucursalDTO SucursalEnvia
        {
            get { return _sucursalEnvia; }
            set { _sucursalEnvia = value; }
        }

        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public ListaCuentaInventario CuentasInventarioIntervienen                            
        {
            get { return _cuentasInventarioIntervienen; }
            set { _cuentasInventarioIntervienen = value; }
        }

        public bool Recibir
        {
            get { return _recibir; }
            set { _recibir = value; }
        }

        public string FechaEmisionRender
        {
            get
            {
                // Date only, in the current culture's short pattern.
                return _fechaEmision.ToShortDateString();
            }
        }

        public string CuentaInventarioRender
        {
            get {
                // Three outcomes: a null list gives "Cuenta No Existe", an empty list gives "",
                // and otherwise the Nombre of the first account, ignoring the rest.
                if (_cuentasInventarioIntervienen != null)
                {
                    if (_cuentasInventarioIntervienen.Count>0)
                    {
                        return _cuentasInventarioIntervienen[0].Nombre;
                    }
                    return "";
                }
                else
                {
                    return "Cuenta No Existe";
                }
            }
        }


        public string SerieFolio
        {
            get
            {
                // Plain concatenation with no separator: Serie "A" and Folio 125 give "A125"; a
                // null Serie gives "125".
                return _serie + _folio;
            }
        }
        #endregion
    }
}
