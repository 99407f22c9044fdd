// The host's stand-in: the CAPSURE applications' colours and palettes.
using System.Collections.Generic;
using System.Linq;

namespace WelroLio.Core.ColorObjects
{
    /// <summary>A named list of colours.</summary>
    public class Palette
    {
        private readonly List<Color> _colors = new List<Color>();

        public Palette(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public List<Color> Colors
        {
            get { return _colors; }
        }

        /// <summary>Copies the palette; a deep copy copies its colours too.</summary>
        public Palette Clone(bool deep)
        {
            var clone = new Palette(Name);
            clone.Colors.AddRange(deep ? Colors.Select(c => c.Clone()) : Colors);
            return clone;
        }
    }

    /// <summary>A named CIELAB colour, with the index of the measurement that it came from.</summary>
    public class Color
    {
        public Color(string name, double l, double a, double b)
        {
            Name = name;
            L = l;
            A = a;
            B = b;
        }

        public string Name { get; private set; }

        public double L { get; private set; }

        public double A { get; private set; }

        public double B { get; private set; }

        public int MeasurementIndex { get; set; }

        public Color Clone()
        {
            return (Color)MemberwiseClone();
        }

        public override string ToString()
        {
            return string.Format("{0} [{1}] L={2:0.##} a={3:0.##} b={4:0.##}", Name, MeasurementIndex, L, A, B);
        }
    }
}
