/*
 * EventArgs subclass constructed from a CLLocation, with no members of its own.
 */
using System;
using CoreLocation;

namespace PrinoRia
{
    public class LocationUpdatedEventArgs : EventArgs
    {
        public LocationUpdatedEventArgs(CLLocation location)
        {
        }
    }
}
