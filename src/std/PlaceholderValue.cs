/*
 * Native-marked struct whose CopyFrom hook does nothing with either pointer.
 */
using System.Runtime.CompilerServices;

namespace std {

	[NativeCppClass]
	internal struct PlaceholderValue
	{
		[SpecialName]
		public static unsafe void CopyFrom(PlaceholderValue* destination, PlaceholderValue* source)
		{
		}
	}
}
