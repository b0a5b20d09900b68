/*
 * Carries one placed component's designator, part number, shape, device type name and orientation
 * as mutable values. Both constructors only store what they are given, with no checks.
 * ReferenceDesignatorRaw is the single key InspectionResult uses for equality and hashing.
 */
namespace DataLayerM.Plx
{
    /// <summary>
    /// A placed component: reference designator, part number, shape, device type and orientation.
    /// </summary>
    public class Component
    {
        #region Private Members
        private string _referenceDesignatorRaw;
        private string _partNumber;
        private string _shape;
        private string _deviceType;
        private int _orientation;
        #endregion

        #region Constructor
        /// <summary>
        /// Empty strings and orientation 0 let a component exist before its values are known; the
        /// view-model test builds one this way and sets the designator afterwards.
        /// </summary>
        public Component()
            : this(string.Empty, string.Empty, string.Empty, string.Empty, 0)
        {
        }

        public Component(string referenceDesignatorRaw, string partNumber, string shape,
            string deviceType, int orientation)
        {
            _referenceDesignatorRaw = referenceDesignatorRaw;
            _partNumber = partNumber;
            _shape = shape;
            _deviceType = deviceType;
            _orientation = orientation;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Changing this on a component whose InspectionResult sits in a hashed collection changes
        /// that result's hash code, so the result must be removed and re-added around the change.
        /// </summary>
        public string ReferenceDesignatorRaw
        {
            get
            {
                return _referenceDesignatorRaw;
            }

            set
            {
                _referenceDesignatorRaw = value;
            }
        }

        public string PartNumber
        {
            get
            {
                return _partNumber;
            }

            set
            {
                _partNumber = value;
            }
        }

        public string Shape
        {
            get
            {
                return _shape;
            }

            set
            {
                _shape = value;
            }
        }

        public string DeviceType
        {
            get
            {
                return _deviceType;
            }

            set
            {
                _deviceType = value;
            }
        }

        /// <summary>
        /// A plain int with no range check; the negative-test rows in the tests use 0, 90, 180 and
        /// 270.
        /// </summary>
        public int Orientation
        {
            get
            {
                return _orientation;
            }

            set
            {
                _orientation = value;
            }
        }
        #endregion
    }
}
