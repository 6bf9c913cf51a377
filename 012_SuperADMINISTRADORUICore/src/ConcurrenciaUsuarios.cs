/*
 * Plain pair of integers, NumeroUsuarios and Hora, with no change notification and no range check
 * on either.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConcurrenciaUsuarios
    {
		#region Members
        private int _numeroUsuarios;
		private int _hora;
		#endregion

		#region Properties
        public int NumeroUsuarios
        {
            get { return _numeroUsuarios;}
            set{ _numeroUsuarios= value;}
        }

        public int Hora
        {
            get { return _hora;}
            set{ _hora= value;}
        }
		#endregion
    }
}
