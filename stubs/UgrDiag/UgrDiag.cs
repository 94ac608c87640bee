// Stand-in for the ugrdiag DLL that ExternCom loads by reflection. It holds only the four types
// ExternCom looks up. It reads the EULUMDAT fields it needs and writes a small diagram of glare
// values for one luminaire seen straight ahead, 2H, 4H and 8H away, in the C0 and C90 planes;
// it is not the CIE UGR table. A value that can't be given is written as "$".
using System;
using System.Globalization;
using System.Text;

namespace UgrDiag
{
    public class Eulumdat2Impl
    {
        public int Isym, Mc, Ng;
        public double[] CAngles, GAngles;
        public double[][] Intensities;      // cd per 1000 lm, one array per stored C plane
        public double LampFlux, Lorl;       // lm, %
        public double AreaLength, AreaWidth; // luminous area in mm, width 0 for a round one
    }

    public class UgrDiagSettings
    {
        public double Height = 2.0;          // luminaire above the eye, m
    }

    public class LuminaireFileReader
    {
        public static void LoadLuminaireStream(byte[] data, Eulumdat2Impl ldt)
        {
            string[] l = Encoding.GetEncoding("iso-8859-1").GetString(data).Replace("\r", "").Split('\n');
            ldt.Isym = (int)Num(l[2]);
            ldt.Mc = (int)Num(l[3]);
            ldt.Ng = (int)Num(l[5]);
            ldt.AreaLength = Num(l[15]);
            ldt.AreaWidth = Num(l[16]);
            ldt.Lorl = Num(l[22]);
            int n = (int)Num(l[25]);
            for (int i = 0; i < n; i++)
                ldt.LampFlux += Num(l[26 + 2 * n + i]);
            int pos = 36 + 6 * n;
            ldt.CAngles = Read(l, ref pos, ldt.Mc);
            ldt.GAngles = Read(l, ref pos, ldt.Ng);
            int[] planes = { ldt.Mc, 1, ldt.Mc / 2 + 1, ldt.Mc / 2 + 1, ldt.Mc / 4 + 1 };
            ldt.Intensities = new double[planes[ldt.Isym]][];
            for (int j = 0; j < ldt.Intensities.Length; j++)
                ldt.Intensities[j] = Read(l, ref pos, ldt.Ng);
        }

        private static double[] Read(string[] lines, ref int pos, int count)
        {
            double[] v = new double[count];
            for (int i = 0; i < count; i++)
                v[i] = Num(lines[pos++]);
            return v;
        }

        private static double Num(string s)
        {
            return double.Parse(s.Trim().Replace(',', '.'), CultureInfo.InvariantCulture);
        }
    }

    public class LuminaireGraphicsCreator
    {
        public static byte[] LoadUgrDiag(Eulumdat2Impl ldt, UgrDiagSettings settings)
        {
            StringBuilder sb = new StringBuilder();
            Item(sb, "UGR Stand. H = " + settings.Height.ToString("0.0", CultureInfo.InvariantCulture) + " m");
            Item(sb, "Korr. / Corr. 0.0");
            foreach (double c in new double[] { 0, 90 })
            {
                double[] plane = Plane(ldt, c);
                foreach (int distance in new int[] { 2, 4, 8 })
                    Item(sb, Glare(ldt, plane, distance * settings.Height, settings.Height));
            }
            return Encoding.Unicode.GetBytes(sb.ToString());
        }

        private static void Item(StringBuilder sb, string text)
        {
            sb.Append('\u4235').Append(text).Append((char)18);
        }

        // The stored C plane nearest to angle c; Isym 3 stores the planes from C270 on.
        private static double[] Plane(Eulumdat2Impl ldt, double c)
        {
            int first = ldt.Isym == 3 ? 3 * ldt.Mc / 4 : 0, best = 0;
            double bestDiff = 360;
            for (int j = 0; j < ldt.Intensities.Length; j++)
            {
                double diff = Math.Abs(ldt.CAngles[(first + j) % ldt.Mc] - c) % 360;
                diff = Math.Min(diff, 360 - diff);
                if (diff < bestDiff)
                {
                    bestDiff = diff;
                    best = j;
                }
            }
            return ldt.Intensities[best];
        }

        // 8 log10(0.25 / Lb * L² ω / p²) for one luminaire at horizontal distance r, height h.
        private static string Glare(Eulumdat2Impl ldt, double[] plane, double r, double h)
        {
            double gamma = Math.Atan2(r, h) * 180 / Math.PI;
            double intensity = 0;
            for (int i = 1; i < ldt.Ng; i++)
                if (ldt.GAngles[i - 1] <= gamma && gamma <= ldt.GAngles[i])
                    intensity = plane[i - 1] + (plane[i] - plane[i - 1]) * (gamma - ldt.GAngles[i - 1]) / (ldt.GAngles[i] - ldt.GAngles[i - 1]);
            intensity *= ldt.LampFlux / 1000;
            double a = ldt.AreaLength / 1000, b = ldt.AreaWidth / 1000;
            double area = (b > 0 ? a * b : Math.PI * a * a / 4) * Math.Cos(gamma * Math.PI / 180);
            if (intensity <= 0 || area <= 0)
                return "$";
            double luminance = intensity / area;
            double omega = area / (r * r + h * h);
            double beta = 90 - gamma;
            double p = Math.Exp(33.98e-3 * beta + 21e-5 * beta * beta);
            double background = ldt.LampFlux * ldt.Lorl / 100 / (Math.PI * 4 * r * r);
            double ugr = 8 * Math.Log10(0.25 / background * luminance * luminance * omega / (p * p));
            return ugr.ToString("0.0", CultureInfo.InvariantCulture);
        }
    }
}
