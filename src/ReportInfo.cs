/*
 * Holds the report header and the loss parameters that the HTML report and ResultValidator read.
 * ReportInfo keeps text fields for the operator, company, route and end points, plus counts and
 * per-item losses for splices, connectors and passive parts. Attenuations holds one attenuation
 * value for each supported wavelength. Every setter stores the value and then raises
 * PropertyChanged with the property name, so bound views refresh after each assignment, even when
 * the value did not change.
 */
using SmartProtocol4_0.Properties;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SmartProtocol4_0
{
    /// <summary>
    /// Holds per-wavelength attenuation values that ResultValidator scales by Length / 1000.0. For
    /// example, Length 2000 and x1310 = 0.35 give 0.7.
    /// </summary>
    [Serializable]
    public class Attenuations : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Setters pass the name explicitly, so the CallerMemberName default only applies to calls
        /// made without an argument.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        private float _850;
        /// <summary>
        /// The leading "x" gives a legal identifier for a name that starts with a digit; the number
        /// matches the wavelength key that ResultValidator compares against.
        /// </summary>
        public float x850
        {
            get => _850;
            set
            {
                _850 = value;
                OnPropertyChanged("x850");
            }
        }
        private float _1300;
        public float x1300
        {
            get => _1300;
            set
            {
                _1300 = value;
                OnPropertyChanged("x1300");
            }
        }
        private float _1310;
        public float x1310
        {
            get => _1310;
            set
            {
                _1310 = value;
                OnPropertyChanged("x1310");
            }
        }
        private float _1490;
        public float x1490
        {
            get => _1490;
            set
            {
                _1490 = value;
                OnPropertyChanged("x1490");
            }
        }
        private float _1550;
        public float x1550
        {
            get => _1550;
            set
            {
                _1550 = value;
                OnPropertyChanged("x1550");
            }
        }
        private float _1625;
        public float x1625
        {
            get => _1625;
            set
            {
                _1625 = value;
                OnPropertyChanged("x1625");
            }
        }
    }

    /// <summary>
    /// Gathers the report's descriptive fields and the loss budget inputs; an instance is passed
    /// whole to ResultValidator.
    /// </summary>
    [Serializable]
    public class ReportInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private string _Operator;
        public string Operator 
        { 
            get => _Operator; 
            set
            {
                _Operator = value;
                OnPropertyChanged("Operator");
            }
        }

        private string _Company;
        public string Company
        {
            get => _Company;
            set
            {
                _Company = value;
                OnPropertyChanged("Company");
            }
        }

        private string _Trace;
        public string Trace
        {
            get => _Trace;
            set
            {
                _Trace = value;
                OnPropertyChanged("Trace");
            }
        }
        private string _Route;
        public string Route
        {
            get => _Route;
            set
            {
                _Route = value;
                OnPropertyChanged("Route");
            }
        }


        private string _PointA;
        public string PointA
        {
            get => _PointA;
            set
            {
                _PointA = value;
                OnPropertyChanged("PointA");
            }
        }
        private string _PointB;
        public string PointB
        {
            get => _PointB;
            set
            {
                _PointB = value;
                OnPropertyChanged("PointB");
            }
        }

        private string _Device;
        public string Device
        {
            get
            {
                // Returns the localized "no device" label when nothing or an empty string was set,
                // but the field keeps the empty value.
                return (_Device is null || _Device.Equals("")) ? Locale.Lbl_NoDev : _Device;
            }
            set
            {
                _Device = value;
                OnPropertyChanged("Device");
            }
        }

        private string _Notes;
        public string Notes
        {
            get => _Notes;
            set
            {
                _Notes = value;
                OnPropertyChanged("Notes");
            }
        }
        /// <summary>
        /// With the default of 0, the fiber-length term of every tolerance is zero, so only the
        /// splice, connector and passive losses count.
        /// </summary>
        private int _Length = 0;
        public int Length
        {
            get => _Length;
            set
            {
                _Length = value;
                OnPropertyChanged("Length");
            }
        }
        /// <summary>
        /// Multiplied by LossSplices to form part of the global loss; the connector and passive
        /// count/loss pairs below work the same way.
        /// </summary>
        private int _NumSplices;
        public int NumSplices
        {
            get => _NumSplices;
            set
            {
                _NumSplices = value;
                OnPropertyChanged("NumSplices");
            }
        }
        private int _NumConnectors;
        public int NumConnectors
        {
            get => _NumConnectors;
            set
            {
                _NumConnectors = value;
                OnPropertyChanged("NumConnectors");
            }
        }
        private int _NumPassive;
        public int NumPassive
        {
            get => _NumPassive;
            set
            {
                _NumPassive = value;
                OnPropertyChanged("NumPassive");
            }
        }

        private float _LossSplices;
        public float LossSplices
        {
            get => _LossSplices;
            set
            {
                _LossSplices = value;
                OnPropertyChanged("LossSplices");
            }
        }
        private float _LossConnectors;
        public float LossConnectors
        {
            get => _LossConnectors;
            set
            {
                _LossConnectors = value;
                OnPropertyChanged("LossConnectors");
            }
        }
        private float _LossPassive;
        public float LossPassive
        {
            get => _LossPassive;
            set
            {
                _LossPassive = value;
                OnPropertyChanged("LossPassive");
            }
        }
        /// <summary>
        /// Starts as null and must be assigned before validation, which reads it directly. Changes
        /// to its own values raise events only on the Attenuations instance, not on this
        /// ReportInfo.
        /// </summary>
        private Attenuations _AttenuationFiber;
        public Attenuations AttenuationFiber
        {
            get => _AttenuationFiber;
            set
            {
                _AttenuationFiber = value;
                OnPropertyChanged("AttenuationFiber");
            }
        }

        /// <summary>
        /// Unset, it keeps default(DateTime).
        /// </summary>
        private DateTime _Date;
        public DateTime Date
        {
            get => _Date;
            set
            {
                _Date = value;
                OnPropertyChanged("Date");
            }
        }
    }
}
