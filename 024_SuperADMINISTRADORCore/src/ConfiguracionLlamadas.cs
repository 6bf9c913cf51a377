/*
 * Holds a plain record of an Id and a format name, with no data-contract attributes and no logic
 * beyond getting and setting the two values.
 */
using System;
using System.ServiceModel;
using SuperADMINISTRADOR.Core;
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionLlamadas
    {

        #region Declarations
        private Int32 _id;
        private String _nombreFormato;
        #endregion

        #region Properties

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public String NombreFormato
        {
            get { return _nombreFormato; }
            set { _nombreFormato = value; }
        }
        #endregion
    }
}
