/*
 * Holds a colour as public red, green, blue and alpha bytes and converts implicitly to
 * System.Drawing.Color and explicitly from it. FromHSLA builds a colour from hue, saturation,
 * lightness and alpha, each on a 0 to 1 scale. The H, S and L properties read those values back
 * through Color, with hue scaled to 0 to 1 to match FromHSLA's input.
 */
using System;
using System.Drawing;
using System.Windows;

namespace DradeTia.Utilities.ColorUtilities
{
    public class ColorRGB
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        /// <summary>
        /// The default is opaque white.
        /// </summary>
        public ColorRGB()
        {
            R = 255;
            G = 255;
            B = 255;
            A = 255;
        }

        public ColorRGB(Color value)
        {
            R = value.R;
            G = value.G;
            B = value.B;
            A = value.A;
        }

        /// <summary>
        /// H, S and L rely on this conversion to reach Color's hue, saturation and brightness
        /// methods.
        /// </summary>
        public static implicit operator Color(ColorRGB rgb)
        {
            Color c = Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
            return c;   
        }

        public static explicit operator ColorRGB(Color c)
        {
            return new ColorRGB(c);   
        }

        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1.0);
        }

        /// <summary>
        /// v is the largest channel and m the smallest; the hue fraction then slides one channel
        /// between them. For example, H=0, S=1 and L=0.5 give v=1, m=0, sextant 0 and fract 0, so
        /// r=1, g=0, b=0, which is (255,0,0).
        /// </summary>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            if (A > 1)
            {
                A = 1; //maximum value for alpha channel
            }

            double r, g, b;
            r = g = b = L;
            double v;
            // For L up to 0.5, v = L(1+S); above that, v = L+S−L·S. With S=0, v equals L, so m
            // equals L too and the result is grey.
            v = (L <= 0.5) ? (L * (1.0 + S)) : (L + S) - (L * S);
            // When v is 0, which happens at L=0, the channels stay at L and the colour is black.
            if (v > 0)
            {
                double m;
                double sv;
                int sextant;
                double fract, vsf, mid1, mid2;

                m = L + L - v;
                sv = (v - m) / v;
                // H is expected in 0 to 1, so scaling by 6 picks one of six hue sextants. H of
                // exactly 1 is the same hue as 0.
                H = H % 1.0 * 6.0;
                sextant = (int)H;
                fract = H - sextant;
                vsf = v * sv * fract;
                mid1 = m + vsf;
                mid2 = v - vsf;

                // A negative H keeps its sign through %, so sextant becomes negative. No case
                // matches, and the result is the grey r=g=b=L.
                switch (sextant)
                {
                    case 0:
                        r = v;
                        g = mid1;
                        b = m;
                        break;
                    case 1:
                        r = mid2;
                        g = v;
                        b = m;
                        break;
                    case 2:
                        r = m;
                        g = v;
                        b = mid1;
                        break;
                    case 3:
                        r = m;
                        g = mid2;
                        b = v;
                        break;
                    case 4:
                        r = mid1;
                        g = m;
                        b = v;
                        break;
                    case 5:
                        r = v;
                        g = m;
                        b = mid2;
                        break;
                }
            }
            // Only A above 1 is clamped. Convert.ToByte rounds to the nearest value, and if a
            // channel falls outside 0 to 255, for example with L above 1 or A below 0, it throws
            // OverflowException.
            ColorRGB rgb = new ColorRGB()
            {
                R = Convert.ToByte(r * 255.0f),
                G = Convert.ToByte(g * 255.0f),
                B = Convert.ToByte(b * 255.0f),
                A = Convert.ToByte(A * 255.0f)
            };
            return rgb;
        }

        /// <summary>
        /// Color.GetHue returns degrees from 0 to 360. Dividing by 360 puts the value on the 0 to 1
        /// scale that FromHSLA expects.
        /// </summary>
        public float H
        {
            get
            {   
                Color c = this;
                return c.GetHue() / 360f;   
            }
        }

        public float S 
        {
            get
            {
                Color c = this;
                return c.GetSaturation();
            }   
        }

        public float L
        {
            get
            {
                Color c = this;
                return c.GetBrightness();
            }   
        }
    }
}
