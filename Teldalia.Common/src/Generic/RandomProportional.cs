/*
 * Skews random draws toward the top of the range by taking the square root of each base sample.
 */
using System;

namespace Teldalia.Common.Generic
{
    public class RandomProportional : Random
    {
        #region Methods
        protected override double Sample()
        {
            return Math.Sqrt(base.Sample());
        }

        public override int Next()
        {
            return (int)(Sample() * int.MaxValue);
        }
        #endregion

    }

}
