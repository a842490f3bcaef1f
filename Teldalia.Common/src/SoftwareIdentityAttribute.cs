/*
 * Attribute for properties that carries a start number, set by the constructor and read or changed
 * through Start.
 */
using System;

namespace Teldalia.Common
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SoftwareIdentityAttribute : Attribute
    {
        private int startNumber;

        public SoftwareIdentityAttribute(int _startNumber)
        {
            this.startNumber = _startNumber;
        }

        public int Start
        {
            get { return this.startNumber; }
            set { this.startNumber = value; }
        }
    }
}
