/*
 * Describes one output video format: a display name, a frame rate stored as a
 * numerator/denominator pair, a scan mode and a pixel size. The frame rate is derived from the
 * pair, and the text forms used for display and identity are built from these values. Every value
 * can be set through the constructor or changed afterwards through its property.
 */
using System;
using VideoRenderService.Data;

namespace LiveScoreServer.Data.Integrations.NDI
{
    public class NDIResolution
    {
        string _name = "";
        float _numerator = 1;
        float _denominator = 1;
        bool _progressive = false;

        int _width = 1920;
        int _height = 1080;

        public NDIResolution(string name, float numerator, float denominator, bool progressive, int width, int height)
        {
            _name = name;
            _numerator = numerator;
            _denominator = denominator;
            _progressive = progressive;
            _width = width;
            _height = height;
        }

        public string Name { get { return _name; } set { _name = value; } }
        public float Numerator { get { return _numerator; } set { _numerator = value; } }
        public float Denominator { get { return _denominator; } set { _denominator = value; } }
        public bool Progressive { get { return _progressive; } set { _progressive = value; } }
        /// <summary>
        /// Hashed only from Name, Numerator and Denominator, so changing Width, Height or
        /// Progressive leaves the ID unchanged.
        /// </summary>
        public string ID { get { return GlobalMethods.GetMD5Hash(Name + Numerator + Denominator); } }
        public double FrameRate
        {
            get
            {
                // A zero denominator gives 0.0 instead of dividing by zero.
                if (Denominator == 0) return 0.0;
                // The ratio is rounded to two decimals. For example, 30000 / 1001 gives 29.97003,
                // which is shown as 29.97.
                return Math.Round(Numerator / Denominator, 2);
            }
        }
        public int Width { get { return _width; } set { _width = value; } }
        public int Height { get { return _height; } set { _height = value; } }

        public string Description
        {
            get
            {
                // Appends to the ToString output, for example "1080p - 25 fps - (1080p) - W:1920".
                return this.ToString() + " - (" + Height + "p) - W:" + Width;
            }
        }

        public override string ToString()
        {
            return this.Name + " - " + FrameRate + " fps";
        }
    }
}
