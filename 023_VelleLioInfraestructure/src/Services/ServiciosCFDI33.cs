/*
 * ObtenerListaClaveProdServ returns a new empty list each time it is called.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core._33;

namespace VelleLio.Infraestructure.Services
{
    public class ServiciosCFDI33
    {
        public List<c_ClaveProdServ> ObtenerListaClaveProdServ()
        {
            List<c_ClaveProdServ> lista = new List<c_ClaveProdServ>();
            return lista;
        }

        /// <summary>
        /// Splits the input on the character '1'. For example, "A1B" gives Clave "A" and Nombre
        /// "B". Input with no '1' throws IndexOutOfRangeException.
        /// </summary>
        c_ClaveProdServ OCPS(string claveNombre)
        {
            return new c_ClaveProdServ() { Clave = claveNombre.Split('1')[0], Nombre = claveNombre.Split('1')[1] };
        }
    }
}
