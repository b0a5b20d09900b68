/*
 * Bindable record for one negative-test group. It wraps a Component for identity fields and holds
 * the group's raw rows, the pass and skip verdicts, and a per-check result for EOCV and polarity.
 * Component-backed properties and RawInspectionRows raise PropertyChanged when set. The verdict
 * properties do not, so a bound view sees only the values present when it reads them.
 * InspectionManager fills the verdicts after construction and before adding the record to its
 * list.
 */
using System;
using System.Collections.Generic;

using DataLayerM.Plx;
using System.ComponentModel;
using DataLayerM.Inspection;

namespace BusinessLayerM.Inspection
{
    public class NegativeTestViewModel : INotifyPropertyChanged
    {
        #region Attribute
        private DataLayerM.Plx.Component _component;

        private List<InspectionResult> _rawInspectionRows;
        
        private bool _isPass;

        private bool _isSkip;

        /// <summary>
        /// Tri-state check result: 1 pass, 0 fail, -1 disabled or not judged. Both constructors
        /// start it at -1.
        /// </summary>
        private int _isEOCVPass;

        private int _isPolarityPass;

        private String _skipReason;
        #endregion

        #region Constructor
        public NegativeTestViewModel()
        {
            _component = new DataLayerM.Plx.Component();
            _rawInspectionRows = new List<InspectionResult>();
           
            _isPass = false;
            _isSkip = false;
            _isEOCVPass = -1;
            _isPolarityPass = -1;
            _skipReason = String.Empty;
        }

        /// <summary>
        /// Keeps the given component reference, so the setters below write through to an object
        /// other holders may share. A null component is accepted here, but the first
        /// component-backed getter or setter then throws.
        /// </summary>
        public NegativeTestViewModel(DataLayerM.Plx.Component component)
        {
            _component = component;
            _rawInspectionRows = new List<InspectionResult>();
            
            _isPass = false;
            _isSkip = false;
            _isEOCVPass = -1;
            _isPolarityPass = -1;
            _skipReason = String.Empty;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads and writes go straight to the component, so changes made on the component directly
        /// appear here without any PropertyChanged event.
        /// </summary>
        public int Orientation
        {
            get
            {
                return _component.Orientation;
            }
            set
            {
                _component.Orientation = value;
                NotifyPropertyChanged("Orientation");
            }
        }

        /// <summary>
        /// Exposes the component's raw reference designator under the shorter name used for
        /// binding.
        /// </summary>
        public String Refdes
        {
            get
            {
                return _component.ReferenceDesignatorRaw;
            }
            set
            {
                _component.ReferenceDesignatorRaw = value;
                NotifyPropertyChanged("Refdes");
            }
        }

        public String DeviceType
        {
            get
            {
                return _component.DeviceType;
            }
            set
            {
                _component.DeviceType = value;
                NotifyPropertyChanged("DeviceType");
            }
        }

        public String PartNumber
        {
            get
            {
                return _component.PartNumber;
            }
            set
            {
                _component.PartNumber = value;
                NotifyPropertyChanged("PartNumber");
            }
        }

        public String Shape
        {
            get
            {
                return _component.Shape;
            }
            set
            {
                _component.Shape = value;
                NotifyPropertyChanged("Shape");
            }
        }

        /// <summary>
        /// Only replacing the list notifies; adding rows to the existing list, as InspectionManager
        /// does with AddRange, raises no event.
        /// </summary>
        public List<InspectionResult> RawInspectionRows
        {
            get
            {
                return _rawInspectionRows;
            }
            set
            {
                _rawInspectionRows = value;
                NotifyPropertyChanged("RawInspectionRows");
            }
        }

        /// <summary>
        /// Unlike the component-backed properties, this setter and the four below raise no change
        /// notification.
        /// </summary>
        public int IsEOCVPass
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

        public int IsPolarityPass
        {
            get
            {
                return _isPolarityPass;
            }
            set
            {
                _isPolarityPass = value;
            }
        }

        public Boolean IsPass
        {
            get
            {
                return _isPass;
            }
            set
            {
                _isPass = value;
            }
        }

        public Boolean IsSkip
        {
            get
            {
                return _isSkip;
            }
            set
            {
                _isSkip = value;
            }
        }

        public String SkipReason
        {
            get
            {
                return _skipReason;
            }
            set
            {
                _skipReason = value;
            }
        }
         #endregion

        #region NotifyPropertyChange
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises nothing when no handler is attached. The names passed by the setters above match
        /// their property names, which bindings rely on.
        /// </summary>
        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
