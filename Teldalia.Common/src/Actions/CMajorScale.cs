/*
 * Note names numbered 0 to 13 in declared order, with ESharp and BSharp as their own entries;
 * Default shares C's value 0.
 */
namespace Teldalia.Common.Actions
{
	public enum CMajorScale
	{
		C = 0,
		CSharp = 1,
		D = 2,
		DSharp = 3,
		E = 4,
		ESharp = 5,
		F = 6,
		FSharp = 7,
		G = 8,
		GSharp = 9,
		A = 10,
		ASharp = 11,
		B = 12,
		BSharp = 13,
		Default = 0
	}
}
