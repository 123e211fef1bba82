/*
 * Holds a whole calculation case as one flat set of get/set properties: pipe geometry and
 * coatings, soil, met-ocean and trench data, safety factors, required-value results, tension data,
 * and a few runtime links. Every property is a virtual wrapper over one private field with no
 * logic, checks or change notification, so a value comes back exactly as it was stored. The one
 * exception is CustomLayers, which is rebuilt from the two custom layer arrays on every read.
 * Newtonsoft.Json handles each public read/write property unless it carries JsonIgnore; ignored
 * members are neither written nor restored, so after a load they stay null until code assigns them
 * again. Apart from CustomLayers, no member reads another, so properties can be set in any order.
 */
using CommonApi.interfaces;
using CommonApi.ParsersAndMapperDicts;
using CommonApi.ResultWriters;
using lib.enums;
using lib.metOcean;
using lib.pipe;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CommonApi
{
    /// <summary>
    /// Single mutable bag of inputs and results that implements every calculation input interface,
    /// so one instance can be passed to any screen or service that expects one of them. Every
    /// member is nullable and starts as null, which is how "not entered yet" is told apart from a
    /// real zero.
    /// </summary>
    public class ViewModelBase :
            IStableLinesInput,
            IPipeDataInput,
            ICommonCrossSectionInput,
            IUmbilicalDataInput,
            ISoilInput,
            IMetOceanInput,
            ICurrentConstantsInput,
            IWaveConstantsInput
    {
        /// <summary>
        /// Both Diameter and OuterDiameter exist as separate members (see OuterDiameter). Neither
        /// one is derived from the other here.
        /// </summary>
        double? _diameter;
        /// <summary>
        /// Properties are virtual so a derived class can override an accessor, for example to react
        /// to a change. The backing field is then only reached through base.
        /// </summary>
        public virtual double? Diameter
        {
            // NoInlining on each accessor keeps every get and set as a real method call instead of
            // letting the JIT fold it into the caller. Keep the attribute on both accessors of any
            // property added here so all members behave the same way.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _diameter; }
            // Assigning null here returns the value to the not-entered state. The setter has no
            // guard, so a negative diameter or double.NaN is kept exactly as given.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _diameter = value; }
        }

        /// <summary>
        /// A nullable int. Reading .Value before it has been assigned throws an exception, and no
        /// range check is made on assignment, so zero or negative counts are stored as given.
        /// </summary>
        int? _numberOfDirections;
        /// <summary>
        /// Readers need a null test first. For example, NumberOfDirections.GetValueOrDefault()
        /// returns 0 when the value is unset, and a loop bounded by that result runs zero times
        /// instead of failing.
        /// </summary>
        public virtual int? NumberOfDirections
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _numberOfDirections; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _numberOfDirections = value; }
        }

        /// <summary>
        /// Stored without validation, the same as NumberOfDirections.
        /// </summary>
        int? _ucCount;
        /// <summary>
        /// An unset count never matches a literal: UcCount == 0 and UcCount &gt; 0 are both false
        /// while it is null. A check that must reject missing input therefore has to test HasValue
        /// explicitly.
        /// </summary>
        public virtual int? UcCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ucCount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ucCount = value; }
        }

        /// <summary>
        /// The explicit null only repeats the default value for a nullable field, so it changes
        /// nothing.
        /// </summary>
        bool? _boundaryLayerCorrection = null;
        /// <summary>
        /// A bool? cannot be used directly as an if condition. BoundaryLayerCorrection == true
        /// treats null and false alike as off, while BoundaryLayerCorrection != false treats null
        /// as on, because null != false evaluates to true.
        /// </summary>
        public virtual bool? BoundaryLayerCorrection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _boundaryLayerCorrection; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _boundaryLayerCorrection = value; }
        }

        double? _waterDepth;
        /// <summary>
        /// Nullable arithmetic carries the unset state through. If WaterDepth is null, WaterDepth -
        /// TrenchDepth is also null rather than an exception. Only reading .Value or casting to
        /// double raises InvalidOperationException.
        /// </summary>
        public virtual double? WaterDepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _waterDepth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _waterDepth = value; }
        }

        double? _referenceHeight;
        /// <summary>
        /// Comparisons with an unset value are all false. With ReferenceHeight null, both
        /// ReferenceHeight &gt; WaterDepth and ReferenceHeight &lt;= WaterDepth evaluate to false,
        /// so neither branch of an either-or test can be relied on as a fallback.
        /// </summary>
        public virtual double? ReferenceHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _referenceHeight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _referenceHeight = value; }
        }

        double? _spreadingParameter;
        /// <summary>
        /// Under Newtonsoft's default settings the property name is the JSON key. Renaming a saved
        /// property like this one means older saved data under the old key is skipped on load and
        /// the renamed property stays null.
        /// </summary>
        public virtual double? SpreadingParameter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _spreadingParameter; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _spreadingParameter = value; }
        }

        double? _peakEnhancementFactor;
        /// <summary>
        /// No range is enforced. Zero, negative values and double.NaN are all accepted and returned
        /// unchanged by the getter.
        /// </summary>
        public virtual double? PeakEnhancementFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _peakEnhancementFactor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _peakEnhancementFactor = value; }
        }

        double? _fieldJointCoatingDensity;
        /// <summary>
        /// Stored on its own, with no link to ConcreteDensity, MarineGrowthDensity or the custom
        /// layer densities.
        /// </summary>
        public virtual double? FieldJointCoatingDensity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fieldJointCoatingDensity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _fieldJointCoatingDensity = value; }
        }

        double? _jointLength;
        /// <summary>
        /// Kept as entered. Nothing in this class derives a count of joints or any other value from
        /// it.
        /// </summary>
        public virtual double? JointLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _jointLength; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _jointLength = value; }
        }

        /// <summary>
        /// An enum field follows the same null-as-unset rule. Because the type is InitialCondition?
        /// rather than InitialCondition, an unset condition cannot be mistaken for the enum member
        /// whose numeric value is zero.
        /// </summary>
        InitialCondition? _initialCondition;
        /// <summary>
        /// This property also shares its name with its enum type, so the same name-resolution rule
        /// applies as for SoilType.
        /// </summary>
        public virtual InitialCondition? InitialCondition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _initialCondition; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _initialCondition = value; }
        }

        double? _fieldJointCoatingLength;
        /// <summary>
        /// Held independently of JointLength. Nothing checks that the two fit together, so a
        /// coating length of 1.0 alongside a joint length of 0.5 is stored unchanged.
        /// </summary>
        public virtual double? FieldJointCoatingLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fieldJointCoatingLength; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _fieldJointCoatingLength = value; }
        }

        double? _fluidDensityExternal;
        /// <summary>
        /// The external and internal fluid densities are separate fields. Setting
        /// FluidDensityExternal leaves FluidDensityInternal null until it is assigned itself.
        /// </summary>
        public virtual double? FluidDensityExternal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fluidDensityExternal; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _fluidDensityExternal = value; }
        }

        double? _fluidDensityInternal;
        /// <summary>
        /// Stored without validation, so a density of 0 is accepted and stays distinct from the
        /// null that means not entered.
        /// </summary>
        public virtual double? FluidDensityInternal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fluidDensityInternal; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _fluidDensityInternal = value; }
        }

        double? _steelDensity;
        /// <summary>
        /// Kept separately from SteelWallThickness. A calculation that needs steel mass must read
        /// both properties, and each can be null on its own.
        /// </summary>
        public virtual double? SteelDensity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _steelDensity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _steelDensity = value; }
        }

        double? _steelWallThickness;
        /// <summary>
        /// This is the entered value. The required counterparts, SteelWallThicknessRequiredEmpty
        /// and SteelWallThicknessRequiredOperation, are separate fields, so writing a required
        /// thickness leaves this input untouched.
        /// </summary>
        public virtual double? SteelWallThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _steelWallThickness; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _steelWallThickness = value; }
        }

        /// <summary>
        /// The array is stored by reference and the getter hands back that same instance. A caller
        /// that changes an element changes this model too, and a caller that assigns an array
        /// shares it with whoever built it.
        /// </summary>
        double?[] _customLayerThickness;
        /// <summary>
        /// Can be null as a whole, and each element can also be null on its own. Readers have to
        /// handle both cases separately.
        /// </summary>
        public virtual double?[] CustomLayerThickness
        {
            // The getter returns the stored array itself rather than a copy. CustomLayers calls
            // this getter, not the field, so an override here also changes the layers built there.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _customLayerThickness; }
            // Replacing the array, or setting it to null, changes what the next read of
            // CustomLayers builds, because that list is derived from this property on every get.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _customLayerThickness = value; }
        }

        /// <summary>
        /// Held independently of CustomLayerThickness. Nothing here keeps the two arrays the same
        /// length, so code that walks them together must check the bounds itself.
        /// </summary>
        double?[] _customLayerDensity;
        /// <summary>
        /// Both arrays are stored as given and passed on at their own lengths. A thickness array of
        /// 3 entries and a density array of 2 entries reach the layer builder as lists of 3 and 2
        /// items.
        /// </summary>
        public virtual double?[] CustomLayerDensity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _customLayerDensity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _customLayerDensity = value; }
        }

        double? _concreteLayerThickness;
        /// <summary>
        /// Separate from the custom layer arrays and from the ConcreteLayerThicknessRequired
        /// results. A calculated required thickness written to those members does not overwrite
        /// this input.
        /// </summary>
        public virtual double? ConcreteLayerThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _concreteLayerThickness; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _concreteLayerThickness = value; }
        }

        double? _concreteDensity;
        /// <summary>
        /// Paired in meaning with ConcreteLayerThickness but stored independently, so either can be
        /// set while the other stays null.
        /// </summary>
        public virtual double? ConcreteDensity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _concreteDensity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _concreteDensity = value; }
        }

        /// <summary>
        /// Stored without normalisation, so an angle such as 370 is kept exactly as it was entered.
        /// </summary>
        double? _lineAngle;
        /// <summary>
        /// Code that compares angles has to normalise them itself. For example, 370 and 10 are held
        /// as different numbers and compare unequal.
        /// </summary>
        public virtual double? LineAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _lineAngle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lineAngle = value; }
        }

        double? _marineGrowthLayerThickness;
        /// <summary>
        /// The marine growth thickness and MarineGrowthDensity are separate fields. Setting only
        /// one leaves the other null.
        /// </summary>
        public virtual double? MarineGrowthLayerThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _marineGrowthLayerThickness; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _marineGrowthLayerThickness = value; }
        }

        double? _marineGrowthDensity;
        /// <summary>
        /// Stored as entered. Zero is a real value here and is distinct from null.
        /// </summary>
        public virtual double? MarineGrowthDensity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _marineGrowthDensity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _marineGrowthDensity = value; }
        }

        /// <summary>
        /// Like LineAngle, this is stored without any range check.
        /// </summary>
        double? _trenchAngle;
        /// <summary>
        /// For example, a stored value of -30 or 200 is returned exactly as assigned.
        /// </summary>
        public virtual double? TrenchAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trenchAngle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _trenchAngle = value; }
        }

        double? _trenchDepth;
        /// <summary>
        /// Kept apart from WaterDepth. Nothing here checks that the trench depth is smaller than
        /// the water depth.
        /// </summary>
        public virtual double? TrenchDepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _trenchDepth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _trenchDepth = value; }
        }

        double? _onBottomRoughness;
        /// <summary>
        /// No range check is applied. Zero, negative values and NaN are all stored.
        /// </summary>
        public virtual double? OnBottomRoughness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _onBottomRoughness; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _onBottomRoughness = value; }
        }

        double? _stormDuration;
        /// <summary>
        /// A plain double with no unit attached. The code that fills it and the code that reads it
        /// must agree on the unit, because nothing here converts it.
        /// </summary>
        public virtual double? StormDuration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _stormDuration; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _stormDuration = value; }
        }

        /// <summary>
        /// The safety factors are kept per condition, one for empty and one for operation. Values
        /// are stored without any check that they are positive.
        /// </summary>
        double? _sfAbsoluteStabilityEmpty;
        /// <summary>
        /// A null factor and a factor of 0 are different states. GetValueOrDefault() turns unset
        /// into 0, and dividing a non-zero double by that 0 yields infinity rather than throwing.
        /// </summary>
        public virtual double? SfAbsoluteStabilityEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sfAbsoluteStabilityEmpty; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _sfAbsoluteStabilityEmpty = value; }
        }

        double? _sfAbsoluteStabilityOperation;
        /// <summary>
        /// Filling the operation factor never copies into SfAbsoluteStabilityEmpty. A case can hold
        /// a value for one condition and null for the other.
        /// </summary>
        public virtual double? SfAbsoluteStabilityOperation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sfAbsoluteStabilityOperation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _sfAbsoluteStabilityOperation = value; }
        }

        double? _relativeDisplacementLimit;
        /// <summary>
        /// Stored as entered, with no sign or range check.
        /// </summary>
        public virtual double? RelativeDisplacementLimit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _relativeDisplacementLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _relativeDisplacementLimit = value; }
        }

        double? _liftReductionFactor;
        /// <summary>
        /// A factor kept as given. Values above 1 or below 0 are accepted.
        /// </summary>
        public virtual double? LiftReductionFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _liftReductionFactor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _liftReductionFactor = value; }
        }

        double? _frictionCoefficient;
        /// <summary>
        /// No bounds check is made. A coefficient of 0 is stored and stays distinct from the null
        /// that marks it as not entered.
        /// </summary>
        public virtual double? FrictionCoefficient
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _frictionCoefficient; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _frictionCoefficient = value; }
        }

        double? _submergedUnitSoilWeight;
        /// <summary>
        /// The submerged and dry unit soil weights are separate fields with no relation enforced,
        /// so any pair of values is accepted.
        /// </summary>
        public virtual double? SubmergedUnitSoilWeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _submergedUnitSoilWeight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _submergedUnitSoilWeight = value; }
        }

        double? _dryUnitSoilWeight;
        /// <summary>
        /// Independent of SubmergedUnitSoilWeight. Either can be set while the other remains null.
        /// </summary>
        public virtual double? DryUnitSoilWeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _dryUnitSoilWeight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _dryUnitSoilWeight = value; }
        }

        double? _undrainedShearStrengthClay;
        /// <summary>
        /// Kept separately from StrengthParameterClay. Assigning one does not change the other.
        /// </summary>
        public virtual double? UndrainedShearStrengthClay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _undrainedShearStrengthClay; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _undrainedShearStrengthClay = value; }
        }

        double? _userDefinedAdditionalPenetration;
        /// <summary>
        /// Stored as given. Zero and null are different stored states.
        /// </summary>
        public virtual double? UserDefinedAdditionalPenetration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _userDefinedAdditionalPenetration; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _userDefinedAdditionalPenetration = value; }
        }

        /// <summary>
        /// The property is named CrossSectionType, and the type it holds is CrossSection.
        /// </summary>
        CrossSection? _crossSectionType;
        /// <summary>
        /// Under Newtonsoft's default settings an enum is written as its numeric value. Reordering
        /// the members of CrossSection would therefore change which member older saved cases load
        /// as.
        /// </summary>
        public virtual CrossSection? CrossSectionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _crossSectionType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _crossSectionType = value; }
        }

        /// <summary>
        /// The property is named StabilityModel, but its type is StabilityCriterion. Search by the
        /// type when tracing where it is used.
        /// </summary>
        StabilityCriterion? _stabilityModel;
        /// <summary>
        /// Holds a StabilityCriterion? and so follows the same rule: unset is null, not the enum's
        /// zero member.
        /// </summary>
        public virtual StabilityCriterion? StabilityModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _stabilityModel; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _stabilityModel = value; }
        }

        /// <summary>
        /// A nullable flag, which gives three states: null means unset, and only true or false are
        /// explicit choices. Test it with == true rather than .Value, because .Value throws
        /// InvalidOperationException while it is null.
        /// </summary>
        bool? _calculateGammaF109;
        /// <summary>
        /// Under the serializer's default null handling, an unset flag is written as JSON null and
        /// loads back as null. An explicit false is written as false and survives the round trip.
        /// </summary>
        public virtual bool? CalculateGammaF109
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _calculateGammaF109; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _calculateGammaF109 = value; }
        }

        /// <summary>
        /// This flag is tri-state for the same reason. GetValueOrDefault() would treat unset as
        /// false.
        /// </summary>
        bool? _calculateRequiredThicknesses;
        /// <summary>
        /// Assigning null clears an earlier choice, so code that reads it after a reset sees unset
        /// rather than false.
        /// </summary>
        public virtual bool? CalculateRequiredThicknesses
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _calculateRequiredThicknesses; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _calculateRequiredThicknesses = value; }
        }

        /// <summary>
        /// One initial-penetration flag exists for each condition. The Empty and Operation flags
        /// are independent of each other.
        /// </summary>
        bool? _calcInitPenetrationWaterFilledEmpty;
        /// <summary>
        /// Tri-state like the other flags. A null here does not fall back to the value of
        /// CalcInitPenetrationWaterFilledOperation.
        /// </summary>
        public virtual bool? CalcInitPenetrationWaterFilledEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _calcInitPenetrationWaterFilledEmpty; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _calcInitPenetrationWaterFilledEmpty = value; }
        }

        bool? _calcInitPenetrationWaterFilledOperation;
        /// <summary>
        /// Set and read on its own. Copying the Empty flag into this one has to be done by the
        /// caller.
        /// </summary>
        public virtual bool? CalcInitPenetrationWaterFilledOperation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _calcInitPenetrationWaterFilledOperation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _calcInitPenetrationWaterFilledOperation = value; }
        }

        /// <summary>
        /// The field name is spelled differently from the property, but it is the only storage
        /// behind SoilType.
        /// </summary>
        SoilType? _soiltype = null;
        /// <summary>
        /// The property has the same name as its enum type. Inside this class, SoilType resolves to
        /// the type or the member depending on context, so a qualified name may be needed when
        /// referring to enum values here.
        /// </summary>
        public virtual SoilType? SoilType
        {
            // The getter returns _soiltype, which only this property's setter writes, so the two
            // always hold the same value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _soiltype; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _soiltype = value; }
        }

        /// <summary>
        /// Two-dimensional table of nullable values, shared by reference just like the layer
        /// arrays. Its dimensions are whatever the assigned array has. The class enforces no shape,
        /// so readers should use GetLength(0) and GetLength(1) rather than fixed sizes.
        /// </summary>
        double?[,] _rpvTable;
        /// <summary>
        /// Newtonsoft writes a two-dimensional array as nested JSON arrays, one inner array per
        /// row. For example, a table of 2 rows by 3 columns is saved as [[a,b,c],[d,e,f]].
        /// </summary>
        public virtual double?[,] RpvTable
        {
            // Hands back the same array instance that was assigned. An element changed by a caller
            // is changed in this model too.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _rpvTable; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _rpvTable = value; }
        }

        /// <summary>
        /// The rpv combination is kept separately for the empty and the operation condition, so the
        /// two cases can use different design conditions.
        /// </summary>
        DesignCondition? _rpvCombinationEmpty;
        /// <summary>
        /// The enum is stored as a nullable value, so an unset combination is never read as the
        /// DesignCondition member whose numeric value is zero.
        /// </summary>
        public virtual DesignCondition? RpvCombinationEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _rpvCombinationEmpty; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _rpvCombinationEmpty = value; }
        }

        DesignCondition? _rpvCombinationOperation;
        public virtual DesignCondition? RpvCombinationOperation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _rpvCombinationOperation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _rpvCombinationOperation = value; }
        }

        /// <summary>
        /// This value is independent of Diameter. Assigning one does not update the other.
        /// </summary>
        double? _outerDiameter;
        /// <summary>
        /// Returned exactly as assigned, with no unit conversion or check against
        /// SteelWallThickness.
        /// </summary>
        public virtual double? OuterDiameter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _outerDiameter; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _outerDiameter = value; }
        }

        double? _strengthParameterClay;
        /// <summary>
        /// A nullable double with no derived value. It is stored and read back unchanged.
        /// </summary>
        public virtual double? StrengthParameterClay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _strengthParameterClay; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _strengthParameterClay = value; }
        }

        /// <summary>
        /// Held as a double, unlike the other counts in this class, which are int. Code converting
        /// between them needs an explicit cast.
        /// </summary>
        double? _numberOfWaves;
        /// <summary>
        /// An int count converts implicitly when assigned here, so 12 becomes 12.0. Going the other
        /// way, (int)NumberOfWaves.Value truncates: 1000.9 becomes 1000.
        /// </summary>
        public virtual double? NumberOfWaves
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _numberOfWaves; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _numberOfWaves = value; }
        }

        double? _specificGravity;
        /// <summary>
        /// Stored as given. Nothing here derives a density from it or checks it against
        /// FluidDensityExternal.
        /// </summary>
        public virtual double? SpecificGravity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _specificGravity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _specificGravity = value; }
        }

        /// <summary>
        /// The values from here down come in Empty/Operation pairs. Each pair holds one quantity
        /// for the two pipe conditions. Setting one member of a pair never touches the other.
        /// </summary>
        double? _submergedWeightInitialEmpty;
        /// <summary>
        /// This is the input side of the pair. A calculation that fills
        /// SubmergedWeightRequiredEmpty leaves this value as it was.
        /// </summary>
        public virtual double? SubmergedWeightInitialEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _submergedWeightInitialEmpty; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _submergedWeightInitialEmpty = value; }
        }

        /// <summary>
        /// A required value is a result slot. It stays null until something assigns it, so a null
        /// here means not calculated rather than zero.
        /// </summary>
        double? _submergedWeightRequiredEmpty;
        public virtual double? SubmergedWeightRequiredEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _submergedWeightRequiredEmpty; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _submergedWeightRequiredEmpty = value; }
        }

        double? _concreteLayerThicknessRequiredEmpty;
        /// <summary>
        /// A value of 0 here is a real calculated thickness. Display code should therefore test
        /// HasValue instead of comparing with 0.
        /// </summary>
        public virtual double? ConcreteLayerThicknessRequiredEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _concreteLayerThicknessRequiredEmpty; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _concreteLayerThicknessRequiredEmpty = value; }
        }

        double? _steelWallThicknessRequiredEmpty;
        /// <summary>
        /// Null until a result is written. Reading .Value before then throws
        /// InvalidOperationException.
        /// </summary>
        public virtual double? SteelWallThicknessRequiredEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _steelWallThicknessRequiredEmpty; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _steelWallThicknessRequiredEmpty = value; }
        }

        double? _submergedWeightRequiredVerticalEmpty;
        /// <summary>
        /// A separate result from SubmergedWeightRequiredEmpty. Both can hold different numbers at
        /// once, and filling one leaves the other null.
        /// </summary>
        public virtual double? SubmergedWeightRequiredVerticalEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _submergedWeightRequiredVerticalEmpty; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _submergedWeightRequiredVerticalEmpty = value; }
        }

        double? _submergedWeightInitialOperation;
        /// <summary>
        /// The operation-side input. It does not fall back to SubmergedWeightInitialEmpty when left
        /// unset.
        /// </summary>
        public virtual double? SubmergedWeightInitialOperation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _submergedWeightInitialOperation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _submergedWeightInitialOperation = value; }
        }

        double? _submergedWeightRequiredOperation;
        /// <summary>
        /// A result slot for the operation condition, null until assigned, just like its Empty
        /// counterpart.
        /// </summary>
        public virtual double? SubmergedWeightRequiredOperation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _submergedWeightRequiredOperation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _submergedWeightRequiredOperation = value; }
        }

        double? _concreteLayerThicknessRequiredOperation;
        /// <summary>
        /// Independent of ConcreteLayerThickness and of the Empty result, so all three can hold
        /// different values at the same time.
        /// </summary>
        public virtual double? ConcreteLayerThicknessRequiredOperation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _concreteLayerThicknessRequiredOperation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _concreteLayerThicknessRequiredOperation = value; }
        }

        double? _steelWallThicknessRequiredOperation;
        /// <summary>
        /// Written separately from SteelWallThicknessRequiredEmpty. Clearing one leaves the other
        /// in place.
        /// </summary>
        public virtual double? SteelWallThicknessRequiredOperation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _steelWallThicknessRequiredOperation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _steelWallThicknessRequiredOperation = value; }
        }

        double? _submergedWeightRequiredVerticalOperation;
        /// <summary>
        /// The class has no reset method. Clearing a case for a rerun means setting each Required
        /// member back to null one at a time.
        /// </summary>
        public virtual double? SubmergedWeightRequiredVerticalOperation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _submergedWeightRequiredVerticalOperation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _submergedWeightRequiredVerticalOperation = value; }
        }

        /// <summary>
        /// Stored as given. Nothing in this class relates it to OuterDiameter.
        /// </summary>
        double? _relativeInitialSoilPenetration;
        public virtual double? RelativeInitialSoilPenetration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _relativeInitialSoilPenetration; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _relativeInitialSoilPenetration = value; }
        }

        /// <summary>
        /// Reduction factors are stored as entered. No range such as 0 to 1 is enforced here.
        /// </summary>
        double? _horizontalLoadReduction;
        public virtual double? HorizontalLoadReduction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _horizontalLoadReduction; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _horizontalLoadReduction = value; }
        }

        double? _verticalLoadReduction;
        /// <summary>
        /// Like HorizontalLoadReduction, stored as entered. A factor of 1.5 or -0.2 is accepted as
        /// is.
        /// </summary>
        public virtual double? VerticalLoadReduction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _verticalLoadReduction; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _verticalLoadReduction = value; }
        }

        /// <summary>
        /// The inputs from here down are plain data that the validators and builders read; like
        /// the rest they start as null.
        /// </summary>
        double? _umbilicalDensity;
        public virtual double? UmbilicalDensity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _umbilicalDensity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _umbilicalDensity = value; }
        }

        double? _dtc;
        /// <summary>
        /// A nullable double with no checks. It is stored and returned unchanged.
        /// </summary>
        public virtual double? Dtc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _dtc; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _dtc = value; }
        }

        double? _dispStiffCoef;
        /// <summary>
        /// Kept as given. Zero and null remain distinct.
        /// </summary>
        public virtual double? DispStiffCoef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _dispStiffCoef; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _dispStiffCoef = value; }
        }

        double? _intFriction;
        /// <summary>
        /// Stored without a range check, like the other scalar inputs.
        /// </summary>
        public virtual double? IntFriction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _intFriction; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _intFriction = value; }
        }

        List<double> _referencee;
        /// <summary>
        /// Unlike the nullable scalars, this list holds plain doubles, so no single entry can be
        /// unset. The list as a whole is null until assigned, and calling Add before then throws
        /// NullReferenceException.
        /// </summary>
        public virtual List<double> Referencee
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _referencee; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _referencee = value; }
        }

        double? _resultSlopeTrench;
        /// <summary>
        /// Stored separately from InterfSlopeTrench and TrenchAngle. None of them is derived from
        /// the others here.
        /// </summary>
        public virtual double? ResultSlopeTrench
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _resultSlopeTrench; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _resultSlopeTrench = value; }
        }

        double? _interfSlopeTrench;
        /// <summary>
        /// A nullable double kept as entered, independent of ResultSlopeTrench.
        /// </summary>
        public virtual double? InterfSlopeTrench
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _interfSlopeTrench; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _interfSlopeTrench = value; }
        }

        List<Content> _cont;
        /// <summary>
        /// Shared by reference like the other lists. The getter returns the stored
        /// List&lt;Content&gt;, so adding or removing entries through it changes this model
        /// directly.
        /// </summary>
        public virtual List<Content> Cont
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _cont; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _cont = value; }
        }

        double? _wallTensileStrength;
        /// <summary>
        /// The tensile and yield strengths are separate fields. Nothing checks the order of their
        /// values.
        /// </summary>
        public virtual double? WallTensileStrength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _wallTensileStrength; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _wallTensileStrength = value; }
        }

        double? _wallYieldStrength;
        /// <summary>
        /// Stored as entered, with no link to WallTensileStrength.
        /// </summary>
        public virtual double? WallYieldStrength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _wallYieldStrength; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _wallYieldStrength = value; }
        }

        double? _longTca;
        /// <summary>
        /// A nullable double with no derived value.
        /// </summary>
        public virtual double? LongTca
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _longTca; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _longTca = value; }
        }

        double? _currentDir;
        /// <summary>
        /// A nullable double, while CurrentOmni beside it is a string. The two are not kept
        /// consistent with each other in this class.
        /// </summary>
        public virtual double? CurrentDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentDir; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _currentDir = value; }
        }

        string _currentOmni;
        /// <summary>
        /// Held as a string that is neither parsed nor checked here. Null means unset.
        /// </summary>
        public virtual string CurrentOmni
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentOmni; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _currentOmni = value; }
        }

        int? _numberOfSoilLayers;
        /// <summary>
        /// Not compared with the length of any list or array in this class.
        /// </summary>
        public virtual int? NumberOfSoilLayers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _numberOfSoilLayers; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _numberOfSoilLayers = value; }
        }

        List<MetOceanDirectionalInput> _directionalWave;
        /// <summary>
        /// The wave, current and wind directional inputs are three separate lists of the same
        /// element type. Nothing here keeps their counts equal to each other or to
        /// NumberOfDirections.
        /// </summary>
        public virtual List<MetOceanDirectionalInput> DirectionalWave
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _directionalWave; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _directionalWave = value; }
        }

        List<MetOceanDirectionalInput> _directionalCurrent;
        /// <summary>
        /// Shared by reference. Entries added through the returned list appear in this model.
        /// </summary>
        public virtual List<MetOceanDirectionalInput> DirectionalCurrent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _directionalCurrent; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _directionalCurrent = value; }
        }

        List<MetOceanDirectionalInput> _directionalWind;
        /// <summary>
        /// Null until assigned, like the other directional lists. Code that iterates it needs a
        /// null check first.
        /// </summary>
        public virtual List<MetOceanDirectionalInput> DirectionalWind
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _directionalWind; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _directionalWind = value; }
        }

        WaveInput _wave;
        /// <summary>
        /// A single WaveInput held by reference. The getter hands back that instance, so changes
        /// made through it show up here.
        /// </summary>
        public virtual WaveInput Wave
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _wave; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _wave = value; }
        }

        bool? _saveCurrDir;
        /// <summary>
        /// Tri-state like the other bool? flags: null, true and false are three distinct stored
        /// states.
        /// </summary>
        public virtual bool? SaveCurrDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _saveCurrDir; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _saveCurrDir = value; }
        }

        bool? _currentDeptAverated;
        /// <summary>
        /// Compared with == true, an unset value counts as false. Compared with != false, it counts
        /// as true.
        /// </summary>
        public virtual bool? CurrentDeptAverated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentDeptAverated; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _currentDeptAverated = value; }
        }

        bool? _mduCurrentForceDiscard;
        /// <summary>
        /// A nullable flag stored as given, with no link to the other current settings.
        /// </summary>
        public virtual bool? MduCurrentForceDiscard
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mduCurrentForceDiscard; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _mduCurrentForceDiscard = value; }
        }

        double? _cdMax;
        /// <summary>
        /// The max and min values are four separate fields with no ordering check, so CdMin may be
        /// stored larger than CdMax.
        /// </summary>
        public virtual double? CdMax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _cdMax; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _cdMax = value; }
        }

        double? _wdMax;
        /// <summary>
        /// Independent of CdMax and WdMin. Each can be null on its own.
        /// </summary>
        public virtual double? WdMax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _wdMax; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _wdMax = value; }
        }

        double? _cdMin;
        /// <summary>
        /// Stored without comparison to CdMax.
        /// </summary>
        public virtual double? CdMin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _cdMin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _cdMin = value; }
        }

        double? _wdMin;
        /// <summary>
        /// Stored without comparison to WdMax.
        /// </summary>
        public virtual double? WdMin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _wdMin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _wdMin = value; }
        }

        List<ElevElefPair> _elevElefPairs;
        /// <summary>
        /// A list held by reference, null until assigned, with no ordering or duplicate check on
        /// its entries.
        /// </summary>
        public virtual List<ElevElefPair> ElevElefPairs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _elevElefPairs; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _elevElefPairs = value; }
        }

        bool? _equilTrench;
        /// <summary>
        /// A tri-state flag. Null is not the same as false.
        /// </summary>
        public virtual bool? EquilTrench
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _equilTrench; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _equilTrench = value; }
        }

        HsReference? _hsReference;
        /// <summary>
        /// The property shares its type's name, as SoilType does. HsReference and HsTrench use the
        /// same enum but are stored apart, so setting one never changes the other.
        /// </summary>
        public virtual HsReference? HsReference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _hsReference; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _hsReference = value; }
        }

        HsReference? _hsTrench;
        /// <summary>
        /// Holds the same enum type as HsReference but as a separate value.
        /// </summary>
        public virtual HsReference? HsTrench
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _hsTrench; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _hsTrench = value; }
        }

        PipeShape? _pipeShape;
        /// <summary>
        /// Also named after its own enum type. Qualify the enum name when referring to PipeShape
        /// members inside this class.
        /// </summary>
        public virtual PipeShape? PipeShape
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pipeShape; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pipeShape = value; }
        }

        double? _a;
        /// <summary>
        /// A nullable double stored and returned unchanged. No relation to B or Orientation is
        /// enforced here.
        /// </summary>
        public virtual double? A
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _a; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _a = value; }
        }

        double? _b;
        /// <summary>
        /// Independent of A. Either one can be null while the other is set.
        /// </summary>
        public virtual double? B
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _b; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _b = value; }
        }

        double? _orientation;
        /// <summary>
        /// Like LineAngle, no normalisation is applied: an orientation of 450 is kept as 450.
        /// </summary>
        public virtual double? Orientation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _orientation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _orientation = value; }
        }

        string _pipeType;
        /// <summary>
        /// A free string, separate from the PipeShape enum. Nothing keeps the two consistent.
        /// </summary>
        public virtual string PipeType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pipeType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pipeType = value; }
        }

        bool? _embStartOptimization;
        /// <summary>
        /// A nullable flag. Null is kept distinct from false.
        /// </summary>
        public virtual bool? EmbStartOptimization
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _embStartOptimization; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _embStartOptimization = value; }
        }

        double? _allowableEmbWeight;
        /// <summary>
        /// Stored as given, with no sign or range check.
        /// </summary>
        public virtual double? AllowableEmbWeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _allowableEmbWeight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _allowableEmbWeight = value; }
        }

        /// <summary>
        /// Legacy spreadsheet values: undrained shear ratios, prestabilization margins, required
        /// tensions and the tension materials with their nominal stresses.
        /// </summary>
        double? _nuUndrainedShearRatioBelowWaterTable;
        public virtual double? NuUndrainedShearRatioBelowWaterTable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nuUndrainedShearRatioBelowWaterTable; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _nuUndrainedShearRatioBelowWaterTable = value; }
        }

        double? _nuUndrainedShearRatioAboveWaterTable;
        /// <summary>
        /// The below- and above-water-table ratios are independent fields, so either can be set on
        /// its own.
        /// </summary>
        public virtual double? NuUndrainedShearRatioAboveWaterTable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nuUndrainedShearRatioAboveWaterTable; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _nuUndrainedShearRatioAboveWaterTable = value; }
        }

        double? _prestabilizationMarginOne;
        /// <summary>
        /// The four numbered margins are separate fields rather than an array. Code that loops over
        /// them has to name each property explicitly.
        /// </summary>
        public virtual double? PrestabilizationMarginOne
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _prestabilizationMarginOne; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _prestabilizationMarginOne = value; }
        }

        double? _prestabilizationMarginTwo;
        /// <summary>
        /// Set and read separately from the other margins.
        /// </summary>
        public virtual double? PrestabilizationMarginTwo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _prestabilizationMarginTwo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _prestabilizationMarginTwo = value; }
        }

        double? _prestabilizationMarginThree;
        public virtual double? PrestabilizationMarginThree
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _prestabilizationMarginThree; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _prestabilizationMarginThree = value; }
        }

        double? _prestabilizationMarginFour;
        public virtual double? PrestabilizationMarginFour
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _prestabilizationMarginFour; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _prestabilizationMarginFour = value; }
        }

        double? _postloadRequiredInputThreePrestabilizedMarginOne;
        /// <summary>
        /// The postload fields exist for only some combinations: input Three has margins One to
        /// Three, input Two has One and Two, and input One has only One.
        /// </summary>
        public virtual double? PostloadRequiredInputThreePrestabilizedMarginOne
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _postloadRequiredInputThreePrestabilizedMarginOne; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _postloadRequiredInputThreePrestabilizedMarginOne = value; }
        }

        double? _postloadRequiredInputThreePrestabilizedMarginTwo;
        public virtual double? PostloadRequiredInputThreePrestabilizedMarginTwo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _postloadRequiredInputThreePrestabilizedMarginTwo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _postloadRequiredInputThreePrestabilizedMarginTwo = value; }
        }

        double? _postloadRequiredInputThreePrestabilizedMarginThree;
        public virtual double? PostloadRequiredInputThreePrestabilizedMarginThree
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _postloadRequiredInputThreePrestabilizedMarginThree; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _postloadRequiredInputThreePrestabilizedMarginThree = value; }
        }

        double? _postloadRequiredInputTwoPrestabilizedMarginOne;
        public virtual double? PostloadRequiredInputTwoPrestabilizedMarginOne
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _postloadRequiredInputTwoPrestabilizedMarginOne; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _postloadRequiredInputTwoPrestabilizedMarginOne = value; }
        }

        double? _postloadRequiredInputTwoPrestabilizedMarginTwo;
        public virtual double? PostloadRequiredInputTwoPrestabilizedMarginTwo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _postloadRequiredInputTwoPrestabilizedMarginTwo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _postloadRequiredInputTwoPrestabilizedMarginTwo = value; }
        }

        double? _postloadRequiredInputOnePrestabilizedMarginOne;
        public virtual double? PostloadRequiredInputOnePrestabilizedMarginOne
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _postloadRequiredInputOnePrestabilizedMarginOne; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _postloadRequiredInputOnePrestabilizedMarginOne = value; }
        }

        double? _currentDesignPrestabilizedMarginOne;
        /// <summary>
        /// The current design margins come in three, One to Three, with no fourth.
        /// </summary>
        public virtual double? CurrentDesignPrestabilizedMarginOne
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentDesignPrestabilizedMarginOne; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _currentDesignPrestabilizedMarginOne = value; }
        }

        double? _currentDesignPrestabilizedMarginTwo;
        public virtual double? CurrentDesignPrestabilizedMarginTwo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentDesignPrestabilizedMarginTwo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _currentDesignPrestabilizedMarginTwo = value; }
        }

        double? _currentDesignPrestabilizedMarginThree;
        public virtual double? CurrentDesignPrestabilizedMarginThree
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentDesignPrestabilizedMarginThree; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _currentDesignPrestabilizedMarginThree = value; }
        }

        double? _waveDesignPrestabilizedMarginOne;
        /// <summary>
        /// The wave design margins mirror the current ones: three fields, One to Three.
        /// </summary>
        public virtual double? WaveDesignPrestabilizedMarginOne
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _waveDesignPrestabilizedMarginOne; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _waveDesignPrestabilizedMarginOne = value; }
        }

        double? _waveDesignPrestabilizedMarginTwo;
        public virtual double? WaveDesignPrestabilizedMarginTwo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _waveDesignPrestabilizedMarginTwo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _waveDesignPrestabilizedMarginTwo = value; }
        }

        double? _waveDesignPrestabilizedMarginThree;
        public virtual double? WaveDesignPrestabilizedMarginThree
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _waveDesignPrestabilizedMarginThree; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _waveDesignPrestabilizedMarginThree = value; }
        }

        double? _tensionTwoStoneThickness;
        /// <summary>
        /// Stone thickness fields exist only for tensions Two, Three and Four. There is no
        /// TensionOneStoneThickness.
        /// </summary>
        public virtual double? TensionTwoStoneThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionTwoStoneThickness; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionTwoStoneThickness = value; }
        }

        double? _tensionThreeStoneThickness;
        public virtual double? TensionThreeStoneThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionThreeStoneThickness; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionThreeStoneThickness = value; }
        }

        double? _tensionFourStoneThickness;
        public virtual double? TensionFourStoneThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionFourStoneThickness; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionFourStoneThickness = value; }
        }

        double? _powerLoadTensionRequired;
        /// <summary>
        /// Each required tension is its own nullable field. None of them is summed or compared with
        /// another here.
        /// </summary>
        public virtual double? PowerLoadTensionRequired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _powerLoadTensionRequired; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _powerLoadTensionRequired = value; }
        }

        double? _lowWaterLoadTensionRequired;
        public virtual double? LowWaterLoadTensionRequired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _lowWaterLoadTensionRequired; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lowWaterLoadTensionRequired = value; }
        }

        double? _lowWaterBarrierTensionRequired;
        public virtual double? LowWaterBarrierTensionRequired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _lowWaterBarrierTensionRequired; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lowWaterBarrierTensionRequired = value; }
        }

        double? _lowWaterIceLoadTensionRequired;
        public virtual double? LowWaterIceLoadTensionRequired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _lowWaterIceLoadTensionRequired; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lowWaterIceLoadTensionRequired = value; }
        }

        double? _currentTensionRequired;
        public virtual double? CurrentTensionRequired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentTensionRequired; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _currentTensionRequired = value; }
        }

        double? _waveTensionRequired;
        public virtual double? WaveTensionRequired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _waveTensionRequired; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _waveTensionRequired = value; }
        }

        double? _referenceWaterFlowVelocityCurrent;
        /// <summary>
        /// The current and wave reference velocities are separate fields. Filling one does not fill
        /// the other.
        /// </summary>
        public virtual double? ReferenceWaterFlowVelocityCurrent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _referenceWaterFlowVelocityCurrent; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _referenceWaterFlowVelocityCurrent = value; }
        }

        double? _referenceWaterFlowVelocityWave;
        public virtual double? ReferenceWaterFlowVelocityWave
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _referenceWaterFlowVelocityWave; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _referenceWaterFlowVelocityWave = value; }
        }

        string _tensionPrefabricationCompanyName;
        /// <summary>
        /// Two separate strings, each stored as given with no link between them.
        /// </summary>
        public virtual string TensionPrefabricationCompanyName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionPrefabricationCompanyName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionPrefabricationCompanyName = value; }
        }

        string _tensionPrefabricationCompanyName2;
        public virtual string TensionPrefabricationCompanyName2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionPrefabricationCompanyName2; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionPrefabricationCompanyName2 = value; }
        }

        double? _tensionOneNominalStress;
        /// <summary>
        /// Nominal stresses run from One to Seven in separate fields. LowWaterLoadTensionUpperLimit
        /// is declared between the Four and Five stresses.
        /// </summary>
        public virtual double? TensionOneNominalStress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionOneNominalStress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionOneNominalStress = value; }
        }

        double? _tensionTwoNominalStress;
        public virtual double? TensionTwoNominalStress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionTwoNominalStress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionTwoNominalStress = value; }
        }

        double? _tensionThreeNominalStress;
        public virtual double? TensionThreeNominalStress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionThreeNominalStress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionThreeNominalStress = value; }
        }

        double? _tensionFourNominalStress;
        public virtual double? TensionFourNominalStress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionFourNominalStress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionFourNominalStress = value; }
        }

        double? _lowWaterLoadTensionUpperLimit;
        public virtual double? LowWaterLoadTensionUpperLimit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _lowWaterLoadTensionUpperLimit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lowWaterLoadTensionUpperLimit = value; }
        }

        double? _tensionFiveNominalStress;
        public virtual double? TensionFiveNominalStress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionFiveNominalStress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionFiveNominalStress = value; }
        }

        double? _tensionSixNominalStress;
        public virtual double? TensionSixNominalStress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionSixNominalStress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionSixNominalStress = value; }
        }

        double? _tensionSevenNominalStress;
        public virtual double? TensionSevenNominalStress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionSevenNominalStress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionSevenNominalStress = value; }
        }

        bool? _isTwoPossible;
        /// <summary>
        /// Possibility flags exist for Two, Three and Four only. There is no IsOnePossible.
        /// </summary>
        public virtual bool? IsTwoPossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isTwoPossible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isTwoPossible = value; }
        }

        bool? _isThreePossible;
        public virtual bool? IsThreePossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isThreePossible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isThreePossible = value; }
        }

        bool? _isFourPossible;
        public virtual bool? IsFourPossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isFourPossible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isFourPossible = value; }
        }

        SlTensionMaterial? _tensionOneMaterial;
        /// <summary>
        /// Materials are held for tensions One to Three only, while nominal stresses go up to
        /// Seven. Nothing here links a material to a stress.
        /// </summary>
        public virtual SlTensionMaterial? TensionOneMaterial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionOneMaterial; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionOneMaterial = value; }
        }

        SlTensionMaterial? _tensionTwoMaterial;
        public virtual SlTensionMaterial? TensionTwoMaterial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionTwoMaterial; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionTwoMaterial = value; }
        }

        SlTensionMaterial? _tensionThreeMaterial;
        public virtual SlTensionMaterial? TensionThreeMaterial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tensionThreeMaterial; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tensionThreeMaterial = value; }
        }

        /// <summary>
        /// The asset the case belongs to, and the case file that holds this case; the case file
        /// holds the view model in turn, so it is not saved with it.
        /// </summary>
        string _assetId;
        /// <summary>
        /// A plain string saved with the case. It is not compared with anything in Case.
        /// </summary>
        public virtual string AssetId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _assetId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _assetId = value; }
        }

        CaseFile _case;
        /// <summary>
        /// JsonIgnore makes Newtonsoft skip this member both when writing and when reading. A
        /// loaded model has Case null until code assigns it.
        /// </summary>
        [JsonIgnore]
        public virtual CaseFile Case
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _case; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _case = value; }
        }

        /// <summary>
        /// The layers the two custom layer arrays define, built anew on every read.
        /// </summary>
        [JsonIgnore]
        public virtual List<CustomLayer> CustomLayers
        {
            // Each read calls ToList on both arrays, so the builder receives fresh lists of copied
            // values and cannot change the stored arrays through them. A null array is passed as
            // null rather than as an empty list: with thickness {0.05, 0.1} and no density array,
            // the builder gets a two-item list and null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lib.Builders.Builders.CustomLayersFromLists(CustomLayerThickness?.ToList(), CustomLayerDensity?.ToList()); }
        }

        /// <summary>
        /// The handlers a context built from this case calls on Calculate and Print, and the
        /// context whose values it copies; none of them is part of the saved case.
        /// </summary>
        Action<ContextCaseFile> _onCalculate;
        /// <summary>
        /// Delegates are excluded from serialization. After a load the handler is null, so calling
        /// it without OnCalculate?.Invoke throws NullReferenceException.
        /// </summary>
        [JsonIgnore]
        public virtual Action<ContextCaseFile> OnCalculate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _onCalculate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _onCalculate = value; }
        }

        Action<ContextCaseFile> _onPrint;
        /// <summary>
        /// Same rule as OnCalculate: not saved, and null after loading until a handler is attached
        /// again.
        /// </summary>
        [JsonIgnore]
        public virtual Action<ContextCaseFile> OnPrint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _onPrint; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _onPrint = value; }
        }

        ContextBase _contextBase;
        /// <summary>
        /// Held by reference and ignored by the serializer like the handlers, so it is null after a
        /// load.
        /// </summary>
        [JsonIgnore]
        public virtual ContextBase ContextBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _contextBase; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _contextBase = value; }
        }

        /// <summary>
        /// The case-line input the result writers read and the mappers they hand it to.
        /// </summary>
        Inp _inp;
        /// <summary>
        /// Excluded from JSON, so the Inp object has to be attached again after loading before
        /// anything reads it.
        /// </summary>
        [JsonIgnore]
        public virtual Inp Inp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _inp; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _inp = value; }
        }

        StableLinesMapperDict<ItemKeys> _caseFileMapperDict;
        /// <summary>
        /// Generic over ItemKeys and, like the other runtime members, skipped by Newtonsoft and
        /// null after a load.
        /// </summary>
        [JsonIgnore]
        public virtual StableLinesMapperDict<ItemKeys> CaseFileMapperDict
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _caseFileMapperDict; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _caseFileMapperDict = value; }
        }
    }
}
