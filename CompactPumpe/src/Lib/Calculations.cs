using System;
using CompactPumpe;

namespace calc_lib_VB
{
    /// <summary>
    /// Conversions of the tool's measured values.
    /// </summary>
    public class Calculations
    {
        private Form1 form;

        public Calculations(Form1 form)
        {
            this.form = form;
        }

        /// <summary>
        /// Force on the piston in newtons. The pressure is in 1/10 bar and 1 bar is 0.1 N/mm², so
        /// pressure / 100 gives N/mm²; the piston area in mm² is pi * d² / 4. The result is
        /// multiplied by the correlation factor and the spring force is taken off. For example,
        /// 6000 (600 bar) on 14 mm with factor 1.0 and spring 96 gives 9236 - 96 = 9140.
        /// </summary>
        /// <param name="pressure">Pressure in 1/10 bar</param>
        /// <param name="correlationFactor">Correlation factor, e.g. 1.34</param>
        /// <param name="pistonDiameter">Piston diameter in mm</param>
        /// <param name="springForce">Spring force in N</param>
        public int CalculateForceData(int pressure, double correlationFactor, double pistonDiameter, int springForce)
        {
            double area = Math.PI * pistonDiameter * pistonDiameter / 4.0;
            double force = (pressure / 100.0) * area * correlationFactor - springForce;
            return Convert.ToInt32(force);
        }
    }
}
