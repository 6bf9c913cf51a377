/*
 * Describes a formula function by its name and the smallest and largest number of parameters it
 * accepts.
 */
namespace Bytescout.XLS.Formula
{
	internal struct XLSFunc
	{
		public string Name;
		public byte MinPar, MaxPar;
		public XLSFunc(string name, byte minpar, byte maxpar)
		{
			this.Name = name; this.MinPar = minpar; this.MaxPar = maxpar;
		}

		/// <summary>
		/// MaxPar copies MinPar, so passing 2 allows exactly two parameters.
		/// </summary>
		public XLSFunc(string name, byte minpar)
			: this(name, minpar, minpar)
		{
		}

		public XLSFunc(string name)
			: this(name, 0, 0)
		{
		}

		public override string ToString()
		{
			return Name;
		}
	} // struct XLSFunc

} // namespace Bytescout.XLS.Formula
