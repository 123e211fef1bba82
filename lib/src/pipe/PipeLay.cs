// Stand-in for the pipe-lay model, which exists nowhere in this code: polygon elements, iteration
// states and variables, and the lay members of PipeData and UmbilicalData, as plain data holding
// only the members CommonApi's context updaters and builders call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace lib.pipe
{
    /// <summary>
    /// The trial values of an iteration; their meaning is set by the iteration that owns them.
    /// </summary>
    public class IterationVariable
    {
        public double?[] Pars { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }

    /// <summary>
    /// The named state an iteration is in, and the one it was in before.
    /// </summary>
    public class IterationState
    {
        public string CurrentState { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string PreviousState { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }

    /// <summary>
    /// The soil values a polygon element starts from, with the iteration states and variables of
    /// the main line and, for a pipe, of the control point.
    /// </summary>
    public class PolygonElementInitPars
    {
        public double? RelativeInitialPenetration { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public double? RelativeCompaction { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public string ControlPointState { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public string MainLineState { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public IterationVariable ControlPointVariable { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public IterationVariable MainLineVariable { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PolygonElementInitPars(double? relativeInitialPenetration, double? relativeCompaction,
            string controlPointState, string mainLineState, IterationVariable controlPointVariable,
            IterationVariable mainLineVariable)
        {
            RelativeInitialPenetration = relativeInitialPenetration;
            RelativeCompaction = relativeCompaction;
            ControlPointState = controlPointState;
            MainLineState = mainLineState;
            ControlPointVariable = controlPointVariable;
            MainLineVariable = mainLineVariable;
        }

        /// <summary>
        /// Main line only, with no initial penetration (an umbilical).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PolygonElementInitPars(double relativeCompaction, string mainLineState, IterationVariable mainLineVariable)
            : this(null, relativeCompaction, null, mainLineState, null, mainLineVariable)
        {
        }
    }

    /// <summary>
    /// A cross-section outline with one value per point, the iteration state it belongs to and its
    /// soil parameters, starting as [relative initial penetration, relative compaction].
    /// </summary>
    public class PolygonData
    {
        public List<(double X, double Y)> Polygon { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public List<double> ElementValues { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public string IterationState { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double?[] Pars { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PolygonData(List<(double X, double Y)> polygon, Func<(double X, double Y), double> elementValue,
            PolygonElementInitPars initPars)
        {
            Polygon = polygon;
            ElementValues = polygon.Select(elementValue).ToList();
            IterationState = initPars.MainLineState;
            Pars = new[] { initPars.RelativeInitialPenetration, initPars.RelativeCompaction };
        }

        /// <summary>
        /// A circle of the given diameter resting on the seabed (y = 0), as 36 points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<(double X, double Y)> Circle(double diameter)
        {
            return Enumerable.Range(0, 36)
                .Select(i => (diameter / 2 * Math.Cos(i * Math.PI / 18), diameter / 2 * (1 + Math.Sin(i * Math.PI / 18))))
                .ToList();
        }
    }

    /// <summary>
    /// The polygon data of a cross-section.
    /// </summary>
    public class PolygonDataCollection : List<PolygonData>
    {
        /// <summary>
        /// The collection then holds the given data alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Replace(PolygonData polygonData)
        {
            Clear();
            Add(polygonData);
        }
    }

    public partial class PipeData
    {
        public PolygonDataCollection PolygonData { [MethodImpl(MethodImplOptions.NoInlining)] get; } = new();
        public double? RelativeInitialPenetration { [MethodImpl(MethodImplOptions.NoInlining)] get; private set; }
        public double? RelativeCompaction { [MethodImpl(MethodImplOptions.NoInlining)] get; private set; }
        public double? ReductionFactorBurial { [MethodImpl(MethodImplOptions.NoInlining)] get; private set; }
        public double? ReductionFactorDisplacement { [MethodImpl(MethodImplOptions.NoInlining)] get; private set; }

        /// <summary>
        /// Takes the lay values and makes the pipe's outline its polygon data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateCrossSectionCoordinatesPipeLay(double cr, double reductionFactorBurial,
            double reductionFactorDisplacement, double relativeInitialPenetration, double? z0, double? zr, double? n,
            PolygonElementInitPars initPars)
        {
            UpdateRelativeInitialPenetrationPipeLay(relativeInitialPenetration, initPars.RelativeCompaction, cr, initPars);
            UpdateReductionFactorsPipeLay(cr, reductionFactorBurial, reductionFactorDisplacement);
            PolygonData.Replace(new PolygonData(lib.pipe.PolygonData.Circle(OuterDiameter), _ => 0, initPars));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateRelativeInitialPenetrationPipeLay(double relativeInitialPenetration, double? relativeCompaction,
            double cr, PolygonElementInitPars initPars)
        {
            RelativeInitialPenetration = relativeInitialPenetration;
            RelativeCompaction = relativeCompaction;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateReductionFactorsPipeLay(double cr, double reductionFactorBurial, double reductionFactorDisplacement)
        {
            ReductionFactorBurial = reductionFactorBurial;
            ReductionFactorDisplacement = reductionFactorDisplacement;
        }
    }

    public partial class UmbilicalData
    {
        public PolygonDataCollection PolygonData { [MethodImpl(MethodImplOptions.NoInlining)] get; } = new();

        /// <summary>
        /// The lay elevations: the umbilical's own and the bounds its iteration runs between.
        /// </summary>
        public double? Eod { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double EtaRefHeight { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double EtaTrenchDepth { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// The umbilical's outline.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<(double X, double Y)> CrossSectionCoordinatesUmbilicalLay(double cr)
        {
            return lib.pipe.PolygonData.Circle(OuterDiameter);
        }
    }
}
