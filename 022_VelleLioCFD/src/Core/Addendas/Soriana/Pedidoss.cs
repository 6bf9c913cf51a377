using System;
using System.Collections.Generic;
using System.Xml.Serialization;
    
namespace VelleLio.CFD.Core.Addendas.Soriana
{
	/// <summary>
	/// Summary description for Pedidoss.
	/// </summary>
	[Serializable]
	public class Pedidoss : List<Pedidos>
    {
        /// <summary>
        /// An empty list of Pedidos that is filled by callers and holds no rules of its own.
        /// </summary>
        public Pedidoss()
        {
        }
    }
}
