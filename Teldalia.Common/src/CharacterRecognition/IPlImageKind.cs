/*
 * Zero-based indexes 0 to 13 for 14 image slots, grouped by prefix into source, basic, HSV,
 * top-hat and Laplace sets.
 */
namespace Teldalia.Common.CharacterRecognition
{
	public enum IPlImageKind
	{
		IMG_SRC_3 = 0,
		IMG_BASIC_SRC_3,
		IMG_BASIC_GRAY_1,
		IMG_BASIC_TMP_1,
		IMG_HSV_SRC_3,
		IMG_HSV_GRAY_1,
		IMG_HSV_H_1,
		IMG_HSV_S_1,
		IMG_HSV_V_1,
		IMG_TOPHAT_GRAY_1,
		IMG_TOPHAT_TMP_1,
		IMG_LAPLACE_GRAY_1,
		IMG_LAPLACE_MEDIAN_3,
		IMG_LAPLACE_LAPLACE_1
	}

}
