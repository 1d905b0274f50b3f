/*
 * Static holder of private double constants for coordinate conversion; it exposes nothing to other
 * classes.
 */
using System;

namespace PrinoRia
{
    public static class LocationTransform
    {
        private const double pi = Math.PI;
        private const double semiMajorAxis = 6.378245e+06;
        private const double ee = 0.006693421622965943;
        private const double x_pi = 52.35987755982988;
    }
}
