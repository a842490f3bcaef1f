/*
 * Generic holder for a minimum and a maximum of type T. It never checks that MinValue is below
 * MaxValue, and the parameterless constructor leaves both at default(T).
 */
namespace Teldalia.Common.Client
{
  public class RangeValue<T>
  {
    private T minValue;
    private T maxValue;

    public RangeValue()
    {
    }

    public RangeValue(T min, T max)
    {
      this.minValue = min;
      this.maxValue = max;
    }

    public virtual T MinValue
    {
      get
      {
        return this.minValue;
      }
      set
      {
        this.minValue = value;
      }
    }

    public virtual T MaxValue
    {
      get
      {
        return this.maxValue;
      }
      set
      {
        this.maxValue = value;
      }
    }
  }
}
