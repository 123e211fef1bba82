using System;
using System.Runtime.CompilerServices;

namespace lib.metOcean.current
{
    /// <summary>
    /// The current of one direction: its direction, its velocity at the reference height above the
    /// seabed, the seabed roughness and the solid fraction carried with it.
    /// </summary>
    public class CurrentDataSingleDir
    {
        public double Direction { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public double Velocity { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public double ReferenceHeight { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public double OnBottomRoughness { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public double SolidFraction { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CurrentDataSingleDir(double direction, double velocity, double referenceHeight, double onBottomRoughness,
            double solidFraction)
        {
            Direction = direction;
            Velocity = velocity;
            ReferenceHeight = referenceHeight;
            OnBottomRoughness = onBottomRoughness;
            SolidFraction = solidFraction;
        }

        /// <summary>
        /// With the boundary-layer correction, the mean of the logarithmic profile over the pipe
        /// height (DNV-RP-F109 eq. 3.2); without it, the velocity at the reference height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double VelocityAtPipe(double outerDiameter, bool boundaryLayerCorrection)
        {
            if (!boundaryLayerCorrection)
                return Velocity;

            var z0 = OnBottomRoughness;
            return Velocity * ((1 + z0 / outerDiameter) * Math.Log(outerDiameter / z0 + 1) - 1)
                   / Math.Log(ReferenceHeight / z0 + 1);
        }
    }
}
