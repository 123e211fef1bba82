/*
 * Declares an empty class whose parameterless constructor does nothing.
 */
using System.Runtime.CompilerServices;

namespace lib.Numerics.Integrators
{
    public class Trapezoid
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Trapezoid() { }
	}
 }
