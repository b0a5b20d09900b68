using DataLayerM.Plx;

namespace DataLayerM.Inspection
{
    /// <summary>
    /// One inspected row: the component in one orientation, its device type and both results.
    /// Two results are equal when their components have the same reference designator, so the
    /// rows of one component compare equal whatever their orientation and results.
    /// </summary>
    public class InspectionResult
    {
        #region Private Members
        private Component _comp;
        private DeviceType _device;
        private PolarityResult _polarity;
        private EOCVResult _eocv;
        #endregion

        #region Constructor
        public InspectionResult(Component comp, DeviceType device, PolarityResult polarity, EOCVResult eocv)
        {
            _comp = comp;
            _device = device;
            _polarity = polarity;
            _eocv = eocv;
        }
        #endregion

        #region Public Methods
        public override bool Equals(object obj)
        {
            InspectionResult _other = obj as InspectionResult;
            return _other != null && string.Equals(_comp.ReferenceDesignatorRaw,
                _other.Comp.ReferenceDesignatorRaw);
        }

        public override int GetHashCode()
        {
            return _comp.ReferenceDesignatorRaw.GetHashCode();
        }
        #endregion

        #region Public Properties
        public Component Comp
        {
            get
            {
                return _comp;
            }

            set
            {
                _comp = value;
            }
        }

        public DeviceType Device
        {
            get
            {
                return _device;
            }

            set
            {
                _device = value;
            }
        }

        public PolarityResult Polarity
        {
            get
            {
                return _polarity;
            }

            set
            {
                _polarity = value;
            }
        }

        public EOCVResult EOCV
        {
            get
            {
                return _eocv;
            }

            set
            {
                _eocv = value;
            }
        }
        #endregion
    }
}
