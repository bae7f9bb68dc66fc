/*
 * Holds one reading for a cable, fiber and wavelength; Value starts as NaN, which the other
 * classes treat as "no reading".
 */
using System;

namespace SmartProtocol4_0
{
    [Serializable]
    public class Measurement
    {
        private int _Cable;
        public int Cable { get => _Cable; set => _Cable = value; }

        private int _Fiber;
        public int Fiber { get => _Fiber; set => _Fiber = value; }

        private int _Wavelength;
        public int Wavelength { get => _Wavelength; set => _Wavelength = value; }

        private double _Value = Double.NaN;
        public double Value { get => _Value; set => _Value = value; }
    }
}
