/*
 * Describes a device type by name plus three flags, all set at construction and changeable later.
 * No link between the flags is enforced, so IsEOCVPass may be true while IsEOCVEnabled is false.
 * InspectionResult pairs one of these with each inspected row.
 */
namespace DataLayerM.Plx
{
    /// <summary>
    /// A device type with the checks that are enabled for it.
    /// </summary>
    public class DeviceType
    {
        #region Private Members
        private string _name;
        private bool _isEOCVEnabled;
        private bool _isEOCVPass;
        private bool _isPolarityEnabled;
        #endregion

        #region Constructor
        /// <summary>
        /// The argument order is name, EOCV enabled, EOCV pass, polarity enabled; the three bools
        /// take no names at the call site and are easy to swap by mistake.
        /// </summary>
        public DeviceType(string name, bool isEOCVEnabled, bool isEOCVPass, bool isPolarityEnabled)
        {
            _name = name;
            _isEOCVEnabled = isEOCVEnabled;
            _isEOCVPass = isEOCVPass;
            _isPolarityEnabled = isPolarityEnabled;
        }
        #endregion

        #region Public Properties
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        public bool IsEOCVEnabled
        {
            get
            {
                return _isEOCVEnabled;
            }

            set
            {
                _isEOCVEnabled = value;
            }
        }

        public bool IsEOCVPass
        {
            get
            {
                return _isEOCVPass;
            }

            set
            {
                _isEOCVPass = value;
            }
        }

        public bool IsPolarityEnabled
        {
            get
            {
                return _isPolarityEnabled;
            }

            set
            {
                _isPolarityEnabled = value;
            }
        }
        #endregion
    }
}
