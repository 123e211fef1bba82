namespace CommonApi;

using System.Collections.Generic;
using System.Linq;
using CommonApi.interfaces;
using lib;
using lib.enums;
using lib.metOcean;
using lib.pipe;
using Newtonsoft.Json;
using static CommonApi.Support;

/// <summary>
/// Flat input container implementing every input interface, so the same object can be passed to
/// each calculation stage. All scalar inputs are nullable so an unset value can be told apart from
/// zero. Only the array properties get a shape enforced, and only in the constructor.
/// </summary>
public class InputData : IStableLinesInput, IPipeDataInput, ICommonCrossSectionInput, IUmbilicalDataInput, ISoilInput, IMetOceanInput, ICurrentConstantsInput, IWaveConstantsInput
{
    /// <summary>
    /// Set to 36 to get consistent results with previous versions of StableLines.
    /// Number of directions to check when searching for worst case environmental condition, i.e. directions with min(numberOfDirections) is expected to be worst case environmental condition.
    /// </summary>
    public virtual int? NumberOfDirections { get; set; }

    /// <summary>
    /// Set to false to get consistent results with previous versions of StableLines.
    /// Set to true if boundary layer correction is to be used in wave calculations.
    /// Set to false if boundary layer correction is not to be used in wave calculations.
    /// </summary>
    public virtual bool? BoundaryLayerCorrection { get; set; }

    /// <summary>
    /// Angle between environmental load direction and pipeline/cable, ref section 2.5.3 in Line stability design guideline.
    /// Angle should be 90 degrees for the configurations pipeline, cable attached to end termination and cable using bend stiffener
    /// Angle can vary from 0 to 90 degrees in the configurations dynamic umbilical/bundle, and configurations cable using bend restrictor/tube or cable using J- tube
    /// </summary>
    public virtual double? LineAngle { get; set; }

    /// <summary>
    /// For pipeline: Fluid density specified as inner content of pipeline.
    /// For all other cross sections: Fluid density specified as external/surrounding content
    /// </summary>
    public virtual double? FluidDensityExternal { get; set; }

    /// <summary>
    /// Specifies fluid density specified as inner content of any cross section.
    /// </summary>
    public virtual double? FluidDensityInternal { get; set; }

    /// <summary>
    /// Outer diameter of outer (or a single) cross section
    ///Pipeline: Outer diameter of pipe
    ///Cable: Outer diameter of cable
    ///Umbilical/Bundle: Based on internal requirements/ Outer diameter of cable, only valid for cable inside bundle
    ///Cable on bend stiffener: (Only a cable need to be given as input) Outer diameter of cable, or 110 % of bend stiffener (to include conservative marine growth)
    ///Cable on bend restrictor: (Only a cable need to be given as input) Outer diameter of cable, or 110 % of bend restrictor (to include conservative marine growth)
    ///Cable on tube (tube is included in input): (Only a cable need to be given as input) Outer diameter of cable, or 110 % of tube (to include conservative marine growth)
    ///J-Tube (only a J-tube need to be given as input): 110 % of tube (to include conservative marine growth)
    /// </summary>
    public virtual double? Diameter { get; set; }

    /// <summary>
    /// Steel weight density for structural steel
    /// Steel outer jacket weight density for umbilical/bundle
    ///Truss structural weight density for J-tube
    ///Not included for other cross sections
    /// </summary>
    public virtual double? SteelDensity { get; set; }

    /// <summary>
    /// Outer steel thickness excluding corrosion allowance
    ///Outer steel jacket thickness for umbilical/bundle
    ///Truss thickness for J-tube
    ///Not included for other cross sections
    /// </summary>
    public virtual double? SteelWallThickness { get; set; }

    /// <summary>
    /// One thickness for each custom coating layer to be added around cross section.
    /// Truss thickness should be set to 0 for J-tube, an all steel structure is already added in terms of SteelLayerThickness.
    /// Add sufficient length of array for higher output performance.
    /// </summary>
    public virtual double?[]? CustomLayerThickness { get; set; }

    /// <summary>
    /// One weight density for each custom coating layer to be added around cross section.
    /// Add sufficient length of array for higher output performance.
    /// </summary>
    public virtual double?[]? CustomLayerDensity { get; set; }

    /// <summary>
    /// Outer concrete thickness for pipeline
    ///Outer Polyurethane (PU) thickness for cable
    ///Not included for other cross sections
    /// </summary>
    public virtual double? ConcreteLayerThickness { get; set; }

    /// <summary>
    /// Concrete weight density for pipeline
    ///PU weight density for cable
    ///Not included for other cross sections
    /// </summary>
    public virtual double? ConcreteDensity { get; set; }

    /// <summary>
    /// Total thickness of marine growth
    /// Marine growth is included with a constant thickness for all cross sections, except for cable lying on J-tube where marine growth is included for both cable and J-tube.
    /// </summary>
    public virtual double? MarineGrowthLayerThickness { get; set; }

    /// <summary>
    /// Marine growth weight density
    /// </summary>
    public virtual double? MarineGrowthDensity { get; set; }

    /// <summary>
    /// Total thickness of field joint coating
    /// </summary>
    public virtual double? FieldJointCoatingLength { get; set; }

    /// <summary>
    /// Field joint coating weight density (PU)
    /// </summary>
    public virtual double? FieldJointCoatingDensity { get; set; }

    /// <summary>
    /// Length of a single pipe joint
    /// </summary>
    public virtual double? JointLength { get; set; }

    /// <summary>
    /// Reference speed and direction vs height spreading parameter.
    /// </summary>
    public virtual double? SpreadingParameter { get; set; }

    /// <summary>
    /// Reference height where reference speeds and directions are given.
    /// </summary>
    public virtual double? ReferenceHeight { get; set; }

    /// <summary>
    /// LAT
    /// Water depth included in CL - input to code is from LAT to reference speed calculation height for environmental load direction and speed given in 2D table
    ///  Z0, z1m, z3m, z7m, z10m
    /// </summary>
    public double?[,]? RpvTable { get; set; }

    /// <summary>
    /// Design water depth (LAT)
    /// </summary>
    public virtual double? WaterDepth { get; set; }

    /// <summary>
    /// Angle between setting plane and seabed
    /// </summary>
    public virtual double? TrenchAngle { get; set; }

    /// <summary>
    /// Note that the enhancement factor is multiplied to currentVelocity calculated in section 2.5.5 in guideline.
    /// </summary>
    public virtual double? PeakEnhancementFactor { get; set; }

    /// <summary>
    /// Storm duration. Default value is 3 hrs in guideline.
    /// </summary>
    public virtual double? StormDuration { get; set; }

    /// <summary>
    /// Partial factor to be applied to the weight for absolute stability analysis:
    /// (weight of cable)/(hydrodynamic forces + trawl impact/snag load + ice loads).
    ///Not relevant for ‘Minimum radius of cable during operation’
    /// </summary>
    public virtual double? SfAbsoluteStabilityEmpty { get; set; }

    /// <summary>
    /// Partial factor to be applied to the weight for absolute stability analysis:
    ///(weight of cable)/(hydrodynamic forces + trawl impact/snag load + ice loads)
    /// – For absolute lateral stability equilibrium, the stability check consist of weight(in submerged condition) against
    ///hydrodynamic loads, accounting for partial factors on loads.
    ///– For lift off check, the stability check consist of (hydrodynamic loads+seabed penetration) against submerged
    ///weight(self-weight in water including field joint coating,anodes,marine growth with coefficient of marine
    ///growth as a function of water depth as specified in section 2.5.13 in guideline, and corrosion allowance), divided by Danish lift coefficient. Partial factors are only
    ///  applied to the hydrodynamic load component.
    ///Not relevant for ‘Minimum radius of cable during operation’
    /// </summary>
    public virtual double? SfAbsoluteStabilityOperation { get; set; }

    /// <summary>
    /// Maximum allowable axial force per allowable axial movement
    /// </summary>
    public virtual double? RelativeDisplacementLimit { get; set; }

    /// <summary>
    /// On-Bottom roughness height, ref section 2.13 in guideline
    ///Min is equal to or greater than 0.1 mm
    ///Typical values about 2 mm
    /// </summary>
    public virtual double? OnBottomRoughness { get; set; }

    /// <summary>
    /// Number of UC modules (all lines in guideline except pipeline and cable lying on J-tube)
    /// </summary>
    public int? UcCount { get; set; }

    /// <summary>
    /// Trench depth
    /// Set equal to 0 for no trench
    /// </summary>
    public virtual double? TrenchDepth { get; set; }

    /// <summary>
    /// User defined additional penetration.
    /// </summary>
    public virtual double? UserDefinedAdditionalPenetration { get; set; }

    /// <summary>
    /// Relative initial penetration of soil.
    /// </summary>
    public virtual double? RelativeInitialSoilPenetration { get; set; }

    /// <summary>
    /// Lift/weight reduction factor due to lower water mass of water inside cross section and lower added mass compared to the
    ///same cross section filled with soil
    ///</summary>
    public virtual double? LiftReductionFactor { get; set; }

    /// <summary>
    /// Friction coefficient to calculate soil resistance, default=1
    /// </summary>
    public virtual double? FrictionCoefficient { get; set; }

    /// <summary>
    /// This value is obtained from a soil description report.
    /// If value is not available, a table of values as a function of the seabed soil will be provided in guideline
    /// </summary>
    public virtual double? SubmergedUnitSoilWeight { get; set; }

    /// <summary>
    /// This value is obtained from a soil description report.
    /// Only used in case of UMBILICAL and STEEL PIPELINE for upheaval analysis (bundles not supported)
    /// </summary>
    public virtual double? DryUnitSoilWeight { get; set; }

    /// <summary>
    /// This value is obtained from a soil description report, required for soil type = clay
    /// </summary>
    public virtual double? UndrainedShearStrengthClay { get; set; }

    /// <summary>
    /// See enum for type of cross section
    /// </summary>
    public virtual CrossSection? CrossSectionType { get; set; }

    /// <summary>
    /// Stability criterion. Absolute or Relative
    /// </summary>
    public virtual StabilityCriterion? StabilityModel { get; set; }

    /// <summary>
    /// Type of soil
    /// </summary>
    public virtual SoilType? SoilType { get; set; }

    /// <summary>
    /// Initial condition of pipe at minimum stability response check.
    /// See enum for valid options
    /// </summary>
    public InitialCondition? InitialCondition { get; set; }

    /// <summary>
    /// Indicate wether to use gamma F factor of 1.09 results to verify absolute stability results (should be done for all cross-sections)
    /// </summary>
    public virtual bool? CalculateGammaF109 { get; set; }

    /// <summary>
    /// Required thickness calculations for steel line and pipelines
    /// </summary>
    public virtual bool? CalculateRequiredThicknesses { get; set; }

    /// <summary>
    /// Calculate initial penetration for Minimum allowable weight in still water empty (ref section 2.9.7 for required thicknesses)
    /// </summary>
    public virtual bool? CalcInitPenetrationWaterFilledEmpty { get; set; }

    /// <summary>
    /// Calculate initial penetration for Minimum allowable submerged weight in still water operation (ref section 2.9.7 for required thicknesses)
    /// </summary>
    public virtual bool? CalcInitPenetrationWaterFilledOperation { get; set; }

    /// <summary>
    /// return_rpv_combinations
    /// </summary>
    public virtual DesignCondition? RpvCombinationEmpty { get; set; }

    /// <summary>
    /// return_rpv_combinations
    /// </summary>
    public virtual DesignCondition? RpvCombinationOperation { get; set; }

    /// <summary>
    /// The inputs from here down are plain data that the validators and builders read.
    /// </summary>
    public virtual double? UmbilicalDensity { get; set; }
    public virtual double? Dtc { get; set; }
    public virtual double? DispStiffCoef { get; set; }
    public virtual double? IntFriction { get; set; }
    public virtual List<double> Referencee { get; set; }
    public virtual double? ResultSlopeTrench { get; set; }
    public virtual double? InterfSlopeTrench { get; set; }
    public virtual List<Content> Cont { get; set; }
    public virtual double? WallTensileStrength { get; set; }
    public virtual double? WallYieldStrength { get; set; }
    public virtual double? LongTca { get; set; }
    public virtual double? CurrentDir { get; set; }
    public virtual string CurrentOmni { get; set; }
    public virtual int? NumberOfSoilLayers { get; set; }
    public virtual List<MetOceanDirectionalInput> DirectionalWave { get; set; }
    public virtual List<MetOceanDirectionalInput> DirectionalCurrent { get; set; }
    public virtual List<MetOceanDirectionalInput> DirectionalWind { get; set; }
    public virtual WaveInput Wave { get; set; }
    public virtual bool? SaveCurrDir { get; set; }
    public virtual bool? CurrentDeptAverated { get; set; }
    public virtual bool? MduCurrentForceDiscard { get; set; }
    public virtual double? CdMax { get; set; }
    public virtual double? WdMax { get; set; }
    public virtual double? CdMin { get; set; }
    public virtual double? WdMin { get; set; }
    public virtual List<ElevElefPair> ElevElefPairs { get; set; }
    public virtual bool? EquilTrench { get; set; }
    public virtual HsReference? HsReference { get; set; }
    public virtual HsReference? HsTrench { get; set; }
    public virtual PipeShape? PipeShape { get; set; }
    public virtual double? A { get; set; }
    public virtual double? B { get; set; }
    public virtual double? Orientation { get; set; }
    public virtual string PipeType { get; set; }
    public virtual bool? EmbStartOptimization { get; set; }
    public virtual double? AllowableEmbWeight { get; set; }
    public virtual double? SpecificGravity { get; set; }

    /// <summary>
    /// The layers the two custom layer arrays define, built anew on every read.
    /// </summary>
    [JsonIgnore]
    public virtual List<CustomLayer> CustomLayers =>
        lib.Builders.Builders.CustomLayersFromLists(CustomLayerThickness?.ToList(), CustomLayerDensity?.ToList());

    /// <summary>
    /// Constructor bodies run before object initializers and before deserializers assign
    /// properties. At this point all three arrays are therefore null, so each helper returns a
    /// fresh all-null array of the target size. Any array assigned later through a setter replaces
    /// it as is, with no padding or truncation.
    /// </summary>
    public InputData()
    {
        // Ten slots, one per custom coating layer. CustomLayerThickness and CustomLayerDensity are
        // matched by index, so both must keep the same length.
        CustomLayerThickness = PadOrTruncateArray1D(CustomLayerThickness, 10);
        CustomLayerDensity = PadOrTruncateArray1D(CustomLayerDensity, 10);
        // Five rows by two columns. Per the RpvTable summary, this holds speed and direction at
        // five heights.
        RpvTable = PadOrTruncateArray2D(RpvTable, 5, 2);
    }
}

/// <summary>
/// Shaping helpers used by InputData to force input arrays to a fixed size.
/// </summary>
public static class Support
{
    /// <summary>
    /// Returns a new array of exactly `elements` entries and never returns the caller's array.
    /// Entries below arr.Length are copied and entries above are filled with padValue. For example,
    /// a length-3 source with elements = 10 gives indices 0-2 copied and 3-9 padded, while a
    /// length-12 source loses its last two entries. The elements argument must not be negative, or
    /// the allocation throws.
    /// </summary>
    public static T?[] PadOrTruncateArray1D<T>(T?[]? arr, int elements, T? padValue = null)
        where T : struct
    {
        // A new T?[] starts with every slot set to null.
        var retVal = new T?[elements];
        // A null source yields all nulls even when a non-null padValue is given, because the
        // padding loop is never reached.
        if (arr == null) return retVal;
        
        for (var i = 0; i < elements; i++)
        {
            // Entries are value types wrapped in Nullable, so each copy is independent of the
            // source array.
            if (i < arr.Length)
            {
                retVal[i] = arr[i];
            }
            else
            {
                // With the default padValue of null, this only restates the array's initial null
                // value. It matters only for a non-null padValue.
                retVal[i] = padValue;
            }
        }
        return retVal;
    }
    
    /// <summary>
    /// Same rules as the 1D version, applied to each dimension separately. For example, a 3x4
    /// source with a 5x2 target copies rows 0-2 and columns 0-1, pads rows 3-4 and drops columns
    /// 2-3. The arr parameter is not annotated nullable, yet null is handled explicitly below.
    /// </summary>
    public static T?[,] PadOrTruncateArray2D<T>(T?[,] arr, int elements1, int elements2, T? padValue = null)
        where T : struct
    {
        // Always a fresh array, so later edits to the result never reach the caller's array.
        var retVal = new T?[elements1, elements2];
        if (arr == null)
            return retVal;

        for (var i = 0; i < elements1; i++)
        {
            for (var j = 0; j < elements2; j++)
            {
                // A cell is copied only when it lies inside the source in both dimensions. A row
                // shorter than elements2 is padded at its end, and a source wider than the target
                // is cut off.
                if (i < arr.GetLength(0) && j < arr.GetLength(1))
                {
                    retVal[i, j] = arr[i, j];
                }
                else
                {
                    // Reached for every cell outside the source bounds. With the default padValue
                    // of null, this leaves the cell as it was created.
                    retVal[i, j] = padValue;
                }
            }
        }
        // The result has exactly elements1 x elements2 cells, whatever the source shape.
        return retVal;
    }
}
