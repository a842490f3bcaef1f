/*
 * Adds convenience views over Permission's stored columns: a yes/no reading of DefaultPrivLevel
 * for permissions whose style is not AccessLevel, the PermissionID cast to PermissionsEnum, and a
 * privilege level clamped to the range that suits the permission's style.
 */
using System;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
	public partial class Permission 
	{
        public bool IsAllow
        {
            get
            {
                if (this.PermissionStyle == PermissionStyle.AccessLevel)
                {
                    throw new InvalidOperationException("IsAllow property does not apply to access-level permissions.");
                }

                // Any nonzero level counts as allowed, so a stored 5 reads as true.
                return (this.DefaultPrivLevel != 0);
            }
            set
            {
                if (this.PermissionStyle == PermissionStyle.AccessLevel)
                {
                    throw new InvalidOperationException("IsAllow property does not apply to access-level permissions.");
                }

                // Goes through the DefaultPrivLevel setter, so IsEditable, change tracking and
                // PropertyChanged all apply; true stores 1 and false stores 0.
                this.DefaultPrivLevel = value ? 1 : 0;
            }
        }

        public PermissionsEnum PermissionEnum
        {
            get { return (PermissionsEnum)this.PermissionID; }
        }

        /// <summary>
        /// Clamps a copy and never changes the stored value. For AccessLevel, 0 gives 1 and 15
        /// gives 10; for any other style, 5 gives 1 and -3 gives 0.
        /// </summary>
        public int SafeDefaultPrivLevel
        {
            get
            {
                int tempPriv = this.DefaultPrivLevel;

                switch (this.PermissionStyle)
                {
                    case PermissionStyle.AccessLevel:
                        if (tempPriv < 1)
                            tempPriv = 1;
                        else if (tempPriv > 10)
                            tempPriv = 10;
                        break;
                    default:
                        if (tempPriv < 0)
                            tempPriv = 0;
                        else if (tempPriv > 1)
                            tempPriv = 1;
                        break;
                }

                return tempPriv;
            }
        }
	}
}
