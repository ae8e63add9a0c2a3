/*
 * Compares doubles with a relative tolerance: two values count as equal when their difference is
 * at most PercentTolerance percent of the magnitude of their mean.
 */
using System;


namespace OpenTDv63.Utility
{
    public static class DoubleUtility
    {
        static DoubleUtility()
        {
            DoubleUtility.PercentTolerance = 0.1;
        }

        public static double PercentTolerance
        {
            get;
            set;
        }

        public static bool AreEqual(double x1, double x2)
        {
            double absolute_tolerance;

            {
                double average = 0.5 * (x1 + x2);

                // E.g. 100 and 100.05 have a mean of 100.025, so 0.1% gives a tolerance of
                // 0.100025, and the difference of 0.05 counts as equal. When the mean is 0, only
                // exact equality passes.
                absolute_tolerance = 0.01 * DoubleUtility.PercentTolerance * Math.Abs(average);
            }

            double difference = Math.Abs(x1 - x2);

            return (difference <= absolute_tolerance);
        }
    }
}
