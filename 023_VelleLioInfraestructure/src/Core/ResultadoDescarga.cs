/*
 * Result of a download. It holds an int Estado, a Mensaje that starts with a fixed Spanish text
 * rather than null, and a Comprobante list that stays null until assigned.
 */
using VelleLio.CFD.Core;
using System.Collections.Generic;

namespace VelleLio.Infraestructure.Core
{
    public class ResultadoDescarga
    {
        #region Atributos 
        private int _estado;
        private string _mensaje = "Acceso a los servicios electrónicos.";
        private IList<Comprobante> _lista;
        #endregion

        #region Atributos Públicos
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        public string Mensaje
        {
            get { return _mensaje; }
            set { _mensaje = value; }
        }
        public IList<Comprobante> Lista
        {
            get { return _lista; }
            set { _lista = value; }
        } 
        #endregion
    }
}
