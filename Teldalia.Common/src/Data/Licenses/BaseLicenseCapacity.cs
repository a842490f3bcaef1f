/*
 * Wraps one license entity and derives its capability data on demand. Validity and trial checks go
 * through SecurityLibrary with the system key and license key read at construction. Kind and
 * LevelType fill _function from the license key on first read. IsBundle and IsVMS compare
 * LevelType with LITE and ENTERPRISE.
 */
using System;

using Teldalia.Common.UnmanagedLibraries;

namespace Teldalia.Common.Data.Licenses
{
    public class BaseLicenseCapacity : IPelneliaLicenseCapacity
    {
        #region field

        protected Entities.License _license;
        protected String _systemKey;
        protected String _licenseKey;
        protected LicenseFunction _function;
        protected bool _isFunctionInitialized = false;

        #endregion

        #region constructor

        /// <summary>
        /// license must not be null. Both keys are read once here and are not refreshed from the
        /// entity afterwards.
        /// </summary>
        public BaseLicenseCapacity(Entities.License license)
        {
            _license = license;
            _systemKey = license.SystemKey;
            _licenseKey = license.LicenseKey;
        }

        #endregion

        #region property

        public LicenseFunction Function
        {
            get { return _function; }
        }

        public Entities.License License
        {
            get { return _license; }
        }
        public String LicenseKey
        {
            get { return _licenseKey; }
        }

        public LicenseKinds Kind
        {
            get
            {
                // The flag is set only after a successful decode. While the license is invalid,
                // every read calls InitFunctionValues again and returns the reset values.
                if (!_isFunctionInitialized)
                { InitFunctionValues(); }
                return _function.Kind;
            }
        }

        public LicenseLevelType LevelType
        {
            get
            {
                if (!_isFunctionInitialized)
                { InitFunctionValues(); }
                return _function.LevelType;
            }
        }
        public Boolean IsBundle
        {
            get { return this.LevelType == LicenseLevelType.LITE; }
        }

        public Boolean IsVMS
        {
            get { return this.LevelType == LicenseLevelType.ENTERPRISE; }
        }

        /// <summary>
        /// Both keys must be non-empty before SecurityLibrary is asked to check them as a pair.
        /// </summary>
        public bool IsValid
        {
            get
            {
                //License Key没有输入
                if (String.IsNullOrEmpty(_systemKey) || String.IsNullOrEmpty(_licenseKey))
                    return false;

                return SecurityLibrary.IsValidLicense(_systemKey, _licenseKey);
            }
        }

        public bool IsTrialLicense
        {
            get
            {
                if (String.IsNullOrEmpty(_licenseKey))
                {
                    return false;
                }

                return SecurityLibrary.IsTrialLicense(_licenseKey);
            }
        }

        public bool IsActive
        {
            get
            {
                // Only a trial license with RemainingTrialDays at 0 or below is inactive. Any
                // non-trial license counts as active, even an invalid one.
                if (this.IsTrialLicense == true &&
                    _license.RemainingTrialDays <= 0)
                {
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region protected property

        protected IDataStore DataStore
        {
            get { return _license.DataStore; }
        }

        protected DateTime TrialEndDate
        {
            get { return _license.TrialEndDate; }
        }

        #endregion

        #region protected function

        protected void InitFunctionValues()
        {
            // Both failure paths reset _function and leave _isFunctionInitialized false.
            if (!this.IsValid)
            {
                _function.Reset();
                return;
            }

            if (!SecurityLibrary.GetLicenseFunctionFrom(_licenseKey, ref _function))
            {
                _function.Reset();
                return;
            }

            _isFunctionInitialized = true;
        }
        #endregion
    }
}
