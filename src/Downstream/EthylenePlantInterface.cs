/*
 * Defines the contract through which a host drives an ethylene plant model: a composition limit, a
 * solve option, a graphic lookup, and the main interface with its value structs. The structs come
 * in Configuration, Info and Results groups, matching the Get…Configuration, Set…Info and
 * Get…Results methods that take them by ref. Calculate returns a furnace block MessageType, and
 * several types (StreamType, FurnaceState, KeyComponentProtection) are reused from the furnace
 * namespace. Unlike the furnace block structs, these carry no marshalling attributes, so their
 * arrays have no fixed length at the type level.
 */
using System;
using System.Drawing;

namespace BelneLia.Ethylene.Downstream
{
    /// <summary>
    ///     Maintained by convention equal to Ethylene Furnace block limits.
    /// </summary>
    public static class EthylenePlantInterfaceLimits
    {
        /// <summary>
        /// Held at 128, the same value as FurnaceInterfaceLimits.CompositionLimit, which sets
        /// SizeConst on the furnace block's marshalled composition arrays; changing one constant
        /// without the other lets the two sides disagree on composition length.
        /// </summary>
        public const int CompositionLimit = 128;
    }

    /// <summary>
    /// Members start at 1, so the default value 0, which an unset REthylenePlantInfo.SolveOptions
    /// holds, matches no member.
    /// </summary>
    public enum EthylenePlantSolveOption
    {
        SequentialModular=1,
        SequentialModularCloseRecycles=2,
        LP=3
    }

    /// <summary>
    /// Maps both ways between screen positions and unit operations: a point yields a name string,
    /// and a name yields a System.Drawing Rectangle.
    /// </summary>
    public interface IEthylenePlantGraphic
    {
        IntPtr GetBitmap();
        string FindUnitOperationName(int x, int y);
        Rectangle GetUnitOperationLocation(string unitOperationName);
    }

    public interface IEthylenePlantInterface
    {
        void SetDebug(bool value);
        void SelectPlant(string plantName);
        void SelectPlant(string plantName, string nameCommaDelimitedList);
        void SetNamesInUse(string nameCommaDelimitedList);
        bool IsPlantDefined(string plantName);
        string GetPlantNames();
        void SelectData(string configurationName, DateTime calculationTime);

        bool RefreshCachedLineups();
        bool Display(IntPtr windowHandle, string displayType);
        /// <summary>
        /// Each Get and Set method takes its struct by ref, so the caller must initialise the
        /// variable first, and the implementation can read fields already set and write into that
        /// same variable.
        /// </summary>
        void GetPlantConfiguration(ref REthylenePlantConfiguration plantConfiguration);
        void GetFeedStreamConfiguration(ref REthylenePlantFeedStreamConfiguration feedStreamConfiguration);
        void GetFurnaceConfiguration(ref REthylenePlantFurnaceConfiguration furnaceConfiguration);
        void GetFurnaceHeaderConnection(ref REthylenePlantFurnaceConnection ethylenePlantFurnaceConnection);
        void GetDownstreamFeedStreamConfiguration(ref REthylenePlantDownstreamFeedStreamConfiguration downstreamStreamConfiguration);
        void GetStreamConfiguration(ref REthylenePlantStreamConfiguration productStreamConfiguration);
        void GetInternalUnitConfiguration(ref REthylenePlantInternalUnitConfiguration internalUnitConfiguration);
        void GetInternalUnitItemConfiguration(ref REthylenePlantInternalUnitItemConfiguration internalUnitItemConfiguration);
        string GetUpstreamConnection(string name);
        string GetDownstreamConnection(string name);
        string GetConstraintData();
        void SetPlantInfo(ref REthylenePlantInfo plantInfo);
        /// <summary>
        /// Takes the same struct type as SetFeedStreamInfo, so a value filled here can be edited
        /// and passed straight to that setter.
        /// </summary>
        void GetFeedStreamInfoDefault(ref REthylenePlantFeedStreamInfo feedStreamInfo);
        void SetFeedStreamInfo(ref REthylenePlantFeedStreamInfo feedStreamInfo);
        void SetFurnaceInfo(ref REthylenePlantFurnaceInfo furnaceInfo);
        void SetDownstreamFeedStreamInfo(ref REthylenePlantDownstreamFeedStreamInfo downstreamStreamInfo);
        void SetProductStreamInfo(ref REthylenePlantProductStreamInfo productStreamInfo);
        void SetInternalUnitItemInfo(ref REthylenePlantInternalUnitItemInfo internalUnitInfo);
        /// <summary>
        /// Returns the furnace block's MessageType rather than a bool; its values run from Debug =
        /// 0 through Warning = 2, Error = 3 and Fatal = 4 to End = 6.
        /// </summary>
        Furnace.MessageType Calculate();

        void CalculateReset();
        void SuppressCokeWarnings(bool value);
        void GetPlantResults(ref REthylenePlantResults plantResults);
        void GetFeedStreamResults(ref REthylenePlantFeedStreamResults feedStreamResults);
        void GetFurnaceResults(ref REthylenePlantFurnaceResults furnaceResults);
        /// <summary>
        /// Returns a bare double for one stream and furnace name pair instead of filling a struct.
        /// </summary>
        double GetStreamFurnaceFlowResults(string streamName, string furnaceName);
        void GetDownstreamFeedStreamResults(ref REthylenePlantDownstreamFeedStreamResults downstreamStreamResults);
        void GetStreamResults(ref REthylenePlantStreamResults productStreamResults);
        void GetInternalUnitItemResults(ref REthylenePlantInternalUnitItemResults internalUnitResults);
        IEthylenePlantGraphic CreateGraphic();
    }

    /// <summary>
    /// Members carry no explicit values, so they take 0 to 5 in order, and Design, at 0, is what a
    /// default REthylenePlantInternalUnitItemConfiguration.ItemType holds.
    /// </summary>
    public enum ItemType
    {
        Design,
        Configurable,
        Schedulable,
        CalculatedInput,
        Intermediate,
        Output
    }

    /// <summary>
    /// Each field is one string, not an array, so every list of names it carries is packed into a
    /// single value whose separator this type does not fix.
    /// </summary>
    public struct REthylenePlantConfiguration
    {
        public string PlantName;
        public string FurnaceBankFeedStreamNames;
        public string FurnaceNames;
        public string DownstreamFeedStreamNames;
        public string ProductStreamNames;
        public string RecycleStreamNames;
        public string InternalUnitNames;
        public string InternalStreamNames;
        public string ConfigurationNames;
    }

    public struct REthylenePlantDownstreamFeedStreamConfiguration
    {
        public string Name;
        public string Description;
        /// <summary>
        /// Their names match the MassFlowRate, MassFlowRatio and Composition fields of
        /// REthylenePlantDownstreamFeedStreamInfo; all three are false in a default struct.
        /// </summary>
        public bool NeedMassFlowRate;
        public bool NeedMassFlowRatio;
        public bool NeedComposition;
    }

    public struct REthylenePlantDownstreamFeedStreamInfo
    {
        public string Name;
        public double MassFlowRate;
        public double MassFlowRatio;
        public bool IsCompositionLumped;
        /// <summary>
        /// The array is a reference held inside a value struct: copying the struct copies only the
        /// reference, so both copies share one composition array and see each other's changes.
        /// </summary>
        public double[] Composition;
        public double CostFactor;
    }

    public struct REthylenePlantDownstreamFeedStreamResults
    {
        public string Name;
        public double MassFlowRate;
    }

    public struct REthylenePlantFeedStreamConfiguration
    {
        public string Name;
        public string Description;
        /// <summary>
        /// Reuses the furnace block's StreamType, whose five values separate Feed from the ethane,
        /// propane and other recycle kinds and OtherFixed.
        /// </summary>
        public Furnace.StreamType StreamType;
    }

    public struct REthylenePlantFeedStreamInfo
    {
        public string Name;
        public double MinimumMassFlow;
        public double MaximumMassFlow;
        public double OverrideMassFlow;
        public bool IsCompositionLumped;
        public double[] Composition;
        public double CostFactor;
    }

    public struct REthylenePlantFeedStreamResults
    {
        public string Name;
        public double MassFlow;
    }

    public struct REthylenePlantFurnaceConfiguration
    {
        public string Name;
        public string Description;
        public string DefaultRegressionName;
        public string AvailableRegressionNames;
        public double Equivalence;
    }

    public struct REthylenePlantFurnaceConnection
    {
        public string FurnaceName;
        public string HeaderNames;
        public string HeaderDBSeqs;
        /// <summary>
        /// Unlike RFurnaceLineupConfiguration, which pairs FeedStreamAllocations with
        /// NumberFeedStreams, this struct has no count field, so the array's own Length is its only
        /// size.
        /// </summary>
        public double[] FurnaceHeaderAllocations;
    }

    public struct REthylenePlantFurnaceInfo
    {
        public string Name;
        public double CurrentCokeThickness;
        public double TubeMetalTemperature;
        /// <summary>
        /// These reuse furnace block enums, so they share that side's numeric values: Normal = 0
        /// through Standby = 4, and On then Off.
        /// </summary>
        public Furnace.FurnaceState FurnaceState;
        public Furnace.KeyComponentProtection NormalisationProtection;
        public double InletTemperature;
        public double MassFlowRateOverride;
        public double MassFlowRateMaximumOverride;
        public double MassFlowRateMinimumOverride;
        public double ControlParameterOverride;
        public double ControlParameterMaximumOverride;
        public double ControlParameterMinimumOverride;
        public double SteamHydrocarbonRatioOverride;
        public double SteamHydrocarbonRatioMaximumOverride;
        public double SteamHydrocarbonRatioMinimumOverride;
        public double FiringEfficiencyOverride;
        public double DutyCostFactor;
    }

    public struct REthylenePlantFurnaceResults
    {
        public string Name;
        public double OutputMassFlow;
        public double Control;
        public double SteamHydrocarbonRatio;
        public double InitialCokeThickness;
        public double MaximumCokingRate;
        public double Severity;
        public double PressureDropAcrossCoil;
        public double CoilOutletTemperature;
        public double MaximumTubeMetalTemperature;
        public double TotalDuty;
        public double TransferLineOutletTemperature;
        public double PressureDropInTransferLine;
        public double EstimatedTimeToNextDecokeRate;
        
        /// <summary>
        /// No count field accompanies these arrays; their Length gives the lump count, which the
        /// furnace side bounds at the composition limit of 128.
        /// </summary>
        public double[] LumpedComposition;
        public double[] LumpedMolecularWeights;
    }

    public struct REthylenePlantInfo
    {
        public double FurnaceOutletPressure;
        public string LineupName;
        public EthylenePlantSolveOption SolveOptions;
    }

    public struct REthylenePlantInternalUnitConfiguration
    {
        public string Name;
        public string Description;
        public string Items;
    }

    public struct REthylenePlantInternalUnitItemConfiguration
    {
        public string Name;
        public string Type;
        public string Description;
        public string NodeUniqueType;
        public string UnitsOfMeasure;
        public bool IsSchedulable;
        public double MinimumValue;
        public double MaximumValue;
        public bool IsCalculatedInput;
        public bool IsResult;
        /// <summary>
        /// Sits beside the IsSchedulable, IsCalculatedInput and IsResult flags, whose names echo
        /// the Schedulable, CalculatedInput and Output members; nothing in the struct ties the
        /// flags to this value.
        /// </summary>
        public ItemType ItemType;
    }

    public struct REthylenePlantInternalUnitItemInfo
    {
        public string Name;
        public double Value;
    }

    public struct REthylenePlantInternalUnitItemResults
    {
        public string Name;
        public double Value;
    }

    public struct REthylenePlantProductStreamInfo
    {
        public string Name;
        public double ValueFactor;
    }

    public struct REthylenePlantResults
    {
        /// <summary>
        /// The plant-wide result is this single value, filled by GetPlantResults.
        /// </summary>
        public double NettValue;
    }

    public struct REthylenePlantStreamConfiguration
    {
        public string Name;
        public string Description;
    }

    public struct REthylenePlantStreamResults
    {
        public string Name;
        public double MassFlowRate;
        /// <summary>
        /// Same shape as the two arrays in REthylenePlantFurnaceResults, so the same length
        /// reasoning applies.
        /// </summary>
        public double[] LumpedComposition;
        public double[] LumpedMolecularWeights;
    }
}
