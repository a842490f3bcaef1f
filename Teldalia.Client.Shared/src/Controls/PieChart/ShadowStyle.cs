/*
 * Three shadow choices for a pie chart: none, uniform or gradual.
 */
namespace Teldalia.Client.Shared.Controls.PieChart
{
    public enum ShadowStyle
    {
        NoShadow, UniformShadow, GradualShadow
    }
}
