/*
 * Selects a detection kind: All, or one of Normal, TopHat, HSV and Laplace.
 */
namespace Teldalia.Common.CharacterRecognition
{
	public enum DetectionKind
	{
		All,
		Normal,
		TopHat,
		HSV,
		Laplace
	}
}
