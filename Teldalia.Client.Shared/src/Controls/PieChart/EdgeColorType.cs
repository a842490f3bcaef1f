namespace Teldalia.Client.Shared.Controls.PieChart
{
	/// <summary>
	/// The Darker, Lighter and Contrast values rise in strength in declaration order, so their
	/// order should not change.
	/// </summary>
	public enum EdgeColorType
	{
		/// <summary>
		///  No Edge
		/// </summary>
		NoEdge,
		
		/// <summary>
		///  SystemColor
		/// </summary>
		SystemColor,

		/// <summary>
		///  SurfaceColor
		/// </summary>
		SurfaceColor,

		/// <summary>
		///  DarkerThanSurface
		/// </summary>
		DarkerThanSurface,

		/// <summary>
		///  DarkerDarkerThanSurface
		/// </summary>
		DarkerDarkerThanSurface,

		/// <summary>
		///  LighterThanSurface
		/// </summary>
		LighterThanSurface,

		/// <summary>
		///  LighterLighterThanSurface
		/// </summary>
		LighterLighterThanSurface,

		/// <summary>
		///  Contrast
		/// </summary>
		Contrast,

		/// <summary>
		///  EnhancedContrast
		/// </summary>
		EnhancedContrast,

		/// <summary>
		///  FullContrast
		/// </summary>
		FullContrast
	}
}
