using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using BelneLia.Common.Library;

namespace BelneLia.Ethylene.Furnace
{
    /// <summary>
    ///     The interface to the controlling program
    /// </summary>
    [ComVisible(false)]
    public static class FurnaceInterfaceLimits
    {
        //Increase these numbers as necessary to suit the application
        public const int FurnaceLimit = 50;
        /// <summary>
        /// Every ByValArray sized from these limits is marshalled at full length on every call.
        /// Raising a limit enlarges the structs on both sides of the interop boundary, so the
        /// unmanaged side must be rebuilt to match.
        /// </summary>
        public const int StreamLimit = 20;
        public const int LineupLimit = 1000;
        public const int HeaderLimit = 20;

        /// <summary>
        /// This must stay equal to EthylenePlantInterfaceLimits.CompositionLimit.
        /// </summary>
        public const int
            CompositionLimit = 128; // Increase this number as necessary to suit the maximum number of lumps.
    }

    /// <summary>
    /// Sequential layout makes field order part of the binary contract. Reordering, inserting or
    /// removing fields in these structs breaks existing unmanaged callers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RComponentLumping
    {
        //***********************************************************
        //*  Data Used for Constructing Lumped Composition Spreadsheet:
        //*
        //*     NumberComponents - The number of PI NA components = 8
        //*
        //*     TimeStamp    - TimeStamp of the returned Component Data
        //*
        //*     Names - Array of the component names
        //*
        //*     Descriptions - Array of the description of the components
        //***********************************************************

        public int NumberComponents;

        public DateTime TimeStamp;

        [MarshalAs(UnmanagedType.ByValArray,
            SizeConst = FurnaceInterfaceLimits.CompositionLimit,
            ArraySubType = UnmanagedType.BStr)]
        public string[] Names;

        [MarshalAs(UnmanagedType.ByValArray,
            SizeConst = FurnaceInterfaceLimits.CompositionLimit,
            ArraySubType = UnmanagedType.BStr)]
        public string[] Descriptions;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RComponentValues
    {
        /// <summary>
        /// The array must be allocated at CompositionLimit length before marshalling. Unused
        /// trailing entries are zero.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.CompositionLimit)]
        public double[] Compositions;
    }

    /// <remarks>
    ///     The unit of measure structure contains the mapping from the Orion unit
    ///     description to the AtTable unit description where the difference is in
    ///     the scale and offset. The only limitation is that the units are linear.
    ///     Values from Orion are converted as follows
    ///     atTableValue = (orionValue - orionOffset) / orionScale
    ///     Values that are returned to Orion are converted as follows:
    ///     orionValue = atTableValue * scale + offset
    /// </remarks>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RUnitOfMeasure
    {
        /// <summary>
        ///     This is a key field but is not required by the SP itself.
        /// </summary>
        /// <remarks>
        ///     This is a key field but is not required by the SP itself.
        /// </remarks>
        [MarshalAs(UnmanagedType.BStr)] public string uomID;

        /// <summary>This is the orion UOM description</summary>
        /// <remarks>This is the orion UOM description</remarks>
        [MarshalAs(UnmanagedType.BStr)] public string paramType;

        /// <summary>This is the orion UOM description</summary>
        /// <remarks>This is the orion UOM description</remarks>
        [MarshalAs(UnmanagedType.BStr)] public string orionUnits;

        /// <summary>This is the internal (mostly sr92) UOM description</summary>
        /// <remarks>This is the internal (mostly sr92) UOM description</remarks>
        [MarshalAs(UnmanagedType.BStr)] public string internalUnits;

        /// <summary>This is the conversion scale factor</summary>
        /// <remarks>This is the conversion scale factor</remarks>
        public double scale;

        /// <summary>
        ///     This is the conversion offset applied for temperatures.
        ///     Generally the scale is 1.0 and the offset is -273.15
        /// </summary>
        /// <remarks>
        ///     This is the conversion offset applied for temperatures.
        ///     Generally the scale is 1.0 and the offset is -273.15
        /// </remarks>
        public double offset;
    }

    /// <summary>Defines the definition of a feedstock read from sr92</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RFeedstock
    {
        public string Name;
        public string Description;
        public int DBSeq;
    }

    public struct RFeedstockProp
    {
        public string Name;
        public double Value;
    }

    /// <summary>
    /// ResourceEnumConverter supplies localised display text from the Resources class, so add a
    /// resource string whenever you add a member.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumConverter))]
    public enum FurnaceState
    {
        /// <summary>
        /// Values are explicit because they cross the interop boundary as integers. Do not renumber
        /// them.
        /// </summary>
        Normal = 0,
        EndOfRun = 1,
        Decoke = 2,
        Maintenance = 3,
        Standby = 4
    }

    /// <summary>
    /// On is 0, so a default-initialised value means protection is on.
    /// </summary>
    public enum KeyComponentProtection
    {
        On,
        Off
    }

    /// <summary>
    /// Feed is 0 and is the default. The recycle kinds identify streams fed back from downstream.
    /// </summary>
    public enum StreamType
    {
        Feed,
        EthaneRecycle,
        PropaneRecycle,
        OtherFixed,
        OtherRecycle
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RFeedstreamConfiguration
    {
        [MarshalAs(UnmanagedType.BStr)] public string Name;

        [MarshalAs(UnmanagedType.BStr)] public string Description;

        /// <summary>
        /// This enum is marshalled as a 32-bit integer.
        /// </summary>
        public StreamType StreamType;

        /// <summary>Feedstream variables provided for sites who have a header between the feedstock and furnace.</summary>
        /// <remarks>do not use cf feedstream variables</remarks>
        public RHeaderConfiguration defaultHeader;
    }

    // Configuration data structures
    [StructLayout(LayoutKind.Sequential)]
    public struct RFurnaceInputStream
    {
        [MarshalAs(UnmanagedType.BStr)] public string StreamName;

        public double MassFlowRate;

        public double MassFlowRateMaximum;

        public double MassFlowRateMinimum;

        /// <summary>
        /// The composition array always has CompositionLimit entries. Only the first
        /// NumberCompositionLumps of them carry data.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.CompositionLimit)]
        public double[] Compositions;

        public int NumberCompositionLumps;

        public double FeedCostFactor;
    }
    
    [StructLayout(LayoutKind.Sequential)]
    public struct RFurnaceLineupConfiguration
    {
        [MarshalAs(UnmanagedType.BStr)] public string FurnaceName;

        [MarshalAs(UnmanagedType.BStr)] public string RegressionSetName;

        public int NumberFeedStreams;

        /// <summary>
        /// Only the first NumberFeedStreams entries are meaningful. Entries follow the feed stream
        /// order of the bank configuration.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.StreamLimit)]
        public double[] FeedStreamAllocations; //[NumberFeedStreams]
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RFurnaceConfiguration
    {
        [MarshalAs(UnmanagedType.BStr)] public string Name;

        [MarshalAs(UnmanagedType.BStr)] public string Description;

        public double FlowrateMin;

        public double FlowrateMax;

        public double EndOfLifeFlowrate;

        public double FiredDutyMin;

        public double FiredDutyMax;

        public double SteamHCRatioMin;

        public double SteamHCRatioMax;

        public double OutletPressureMin;

        public double OutletPressureMax;

        /// <summary>
        /// Sequential layout with the default bool marshalling sends this as a 4-byte value.
        /// </summary>
        public bool IsRecycleFurnace;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RHeaderConfiguration
    {
        [MarshalAs(UnmanagedType.BStr)] public string Name;

        [MarshalAs(UnmanagedType.BStr)] public string Description;

        public int DBSeq;
    }


    /// <summary>
    /// The count fields say how many entries of each fixed-size array are used. The arrays are
    /// always marshalled at full limit length, so entries past the count are padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RFurnaceBankConfiguration
    {
        [MarshalAs(UnmanagedType.BStr)] public string Name;

        [MarshalAs(UnmanagedType.BStr)] public string Description;

        public int NumberFurnaces;

        public int NumberFeedStreams;

        public int NumberLineups;

        public int NumberHeaders;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.FurnaceLimit)]
        public RFurnaceConfiguration[] Furnaces; //[NumberFurnaces]

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.StreamLimit)]
        public RFeedstreamConfiguration[] Feedstreams; // [NumberFeedStreams]

        /// <summary>
        /// With LineupLimit at 1000, this array dominates the size of the struct, and every entry
        /// carries two BStr fields to marshal.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.LineupLimit)]
        public RLineupConfiguration[] Lineups; //[NumberLineups]

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.HeaderLimit)]
        public RHeaderConfiguration[] Headers; // [NumberHeaders]
    }

    /// <summary>
    /// NumberFurnaces and NumberInputStreams give how many entries of Furnaces and InputStreams are
    /// used.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RFurnaceBankInput
    {
        [MarshalAs(UnmanagedType.BStr)] public string FurnaceBankName;

        /// <summary>
        /// A lineup name chosen from the bank's RLineupConfiguration entries.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)] public string LineupSelection;

        public int NumberFurnaces;

        public int NumberInputStreams;

        public bool IsLpEnabled;

        public double EthaneExportRate;

        public double PropaneExportRate;

        public double EthyleneMassFlowrateMaximum;

        public double PropyleneMassFlowrateMaximum;

        public double EthyeneProductionObjectiveFactor;

        public double PropyleneProductionObjectiveFactor;

        public double OutletPressure;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.StreamLimit)]
        public RFurnaceInputStream[] InputStreams;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.FurnaceLimit)]
        public RFurnaceInput[] Furnaces;

        /// <summary>
        ///     The Current time from the host application (days since nov/dec 1899)
        /// </summary>
        /// <remarks>
        ///     The Current time from the host application (days since nov/dec 1899)
        /// </remarks>
        public double CurrentSimulationTime;
    }

    /// <summary>
    /// Most fields are overrides of the furnace's configured limits and settings. This is the
    /// interop form of REthylenePlantFurnaceInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RFurnaceInput
    {
        [MarshalAs(UnmanagedType.BStr)] public string FurnaceName;

        public double CurrentCokeThickness;

        public double TubeMetalTemperature;

        public FurnaceState FurnaceState;

        public double MassFlowRate;

        // Additional overrides
        public double MassFlowRateMaximumOverride;

        public double MassFlowRateMinimumOverride;

        public double InletTemperature;

        public double ControlParameterOverride;

        public double ControlParameterMaximumOverride;

        public double ControlParameterMinimumOverride;

        public double SteamHydrocarbonRatioOverride;

        public double SteamHydrocarbonRatioMaximumOverride;

        public double SteamHydrocarbonRatioMinimumOverride;

        public double FiringEfficiencyOverride;

        public double DutyCostFactor;
    }
    
    /// <summary>
    /// The counts give how many FeedStreams and FurnaceLineups entries are filled in. Each furnace
    /// lineup's allocations index into FeedStreams.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RFurnaceBankLineupConfiguration
    {
        [MarshalAs(UnmanagedType.BStr)] public string Name;

        [MarshalAs(UnmanagedType.BStr)] public string Description;

        [MarshalAs(UnmanagedType.BStr)] public string FurnaceBankName;

        public int DBSeq;
        public int NumberFeedStreams;

        public int NumberFurnaces;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.StreamLimit)]
        public string[] FeedStreams;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.HeaderLimit)]
        public string[] Headers;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.FurnaceLimit)]
        public RFurnaceLineupConfiguration[] FurnaceLineups;
    }
    
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RPIONAValues
    {
        /// <summary>
        /// Eight values, matching the eight P, I, N, A values described for
        /// ConvertPinaToComposition.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public double[] Values;
    }

    // Output data structures
    [StructLayout(LayoutKind.Sequential)]
    public struct RFurnaceOutput
    {
        //*  Form the Furnace Data:
        //*
        //*     FurnaceName - Name of the furnace
        //*
        //*     NumberCompositions - The Number of lumps in the composition
        //*
        //*     Composition - Array of the composition lumps
        //*
        //*     MassFlowRate - Mass Flow Rate of the furnace feed
        //*
        //*     InitialCokeThickness - Initial coke thickness
        //*
        //*     MaximumCokingRate - Maximum Coking Rate
        //*
        //*     Control - The calculated Furnace control parameter
        //*
        //*     SteamHydrocarbonRatio - The feed steam/HC ratio (kg/kg)
        //*
        //*     Severity - Severity value
        //*
        //*     PressureDropAcrossCoil - Pressure Drop across coil (absolute pressure)
        //*
        //*     CoilOutletTemperature - Coil Outlet Temperature
        //*
        //*     MaximumTubeMetalTemperature - Maximum Tube Metal Temperature
        //*
        //*     TotalDuty - Total Duty
        //*
        //*     TransferLineOutletTemperature - Transfer Line Outlet Temperature
        //*
        //*     PressureDropInTransferLine - Pressure Drop in the Transfer Line (absolute pressure)
        //*
        //*     EstimatedTimeToNextDecokeRate - Estimated time to next decoke
        //*
        //***********************************************************

        [MarshalAs(UnmanagedType.BStr)] public string FurnaceName;

        /// <summary>
        /// This gives how many entries of Compositions are valid, up to CompositionLimit.
        /// </summary>
        public int NumberCompositions;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.CompositionLimit)]
        public double[] Compositions; // (should be = NumberCompositions)

        public double MassFlowRate;

        public double InitialCokeThickness;

        public double MaximumCokingRate;

        public double Control;

        public double SteamHydrocarbonRatio;

        public double Severity;

        public double PressureDropAcrossCoil;

        public double CoilOutletTemperature;

        public double MaximumTubeMetalTemperature;

        public double TotalDuty;

        public double TransferLineOutletTemperature;

        public double PressureDropInTransferLine;

        public double EstimatedTimeToNextDecokeRate;
    }

    /// <summary>
    /// NumberInputStreams, NumberFurnaces and NumberCompositions give how many entries are used in
    /// the matching fixed-size arrays below.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RFurnaceBankOutput
    {
        /// <summary>
        /// *  Form the Data for External File/Collation:
        /// *     NumberInputStreams - The number of furnace input streams
        /// *
        /// *     NumberFurnaces - The number of furnaces
        /// *
        /// *     NumberCompositions - The number of lumped compositions
        /// *
        /// *     InputStreamMassFlowRate - Mass flow rate of each input stream
        /// *
        /// *     Furnaces - Array of furnaces data structures (see above)
        /// *
        /// *     LumpedCompositionNames - Names of the individual compositions
        /// *
        /// *     TotalLumpedCompositions - The mass flow rate weighted sum of the lumps
        /// *
        /// *     TotalLumpedMolecularWeights - The mass flow rate weighted sum of the molecular weights
        /// *
        /// *     TotalMassFlowRate of all Input Streams
        /// </summary>
        public int NumberInputStreams;

        public int NumberFurnaces;

        public int NumberCompositions;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.StreamLimit)]
        public double[] InputStreamMassFlowRate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.FurnaceLimit)]
        public RFurnaceOutput[] Furnaces;

        [MarshalAs(UnmanagedType.ByValArray,
            SizeConst = FurnaceInterfaceLimits.CompositionLimit,
            ArraySubType = UnmanagedType.BStr)]
        public string[] LumpedCompositionNames;

        /// <summary>
        /// Lump order matches LumpedCompositionNames.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.CompositionLimit)]
        public double[] TotalLumpedCompositions;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FurnaceInterfaceLimits.CompositionLimit)]
        public double[] TotalLumpedMolecularWeights;

        public double TotalMassFlowRate;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RLineupConfiguration
    {
        [MarshalAs(UnmanagedType.BStr)] public string Name;

        [MarshalAs(UnmanagedType.BStr)] public string Description;

        public int DBSeq;
    }

    /// <summary>
    /// Values rise with severity from Debug to Fatal. Start and End mark the bounds of a run rather
    /// than a severity. The values cross interop as integers, so do not renumber them.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumConverter))]
    public enum MessageType
    {
        Debug = 0,
        Information = 1,
        Warning = 2,
        Error = 3,
        Fatal = 4,
        Start = 5,
        End = 6
    }
    
    public interface IEthyleneFurnaceBlock
    {
        void SetDebug(bool state);

        /// <summary>
        /// The log receives messages through IMessage, so the host can capture them instead of
        /// using the block's own logging.
        /// </summary>
        void Initialise(string databaseConnectionString, string databaseUser, string databasePassword, string orionUserName, IMessage log);

        void DisplayFurnaceBankUI(IntPtr parentWindowHandle, string displayType);

        /// <summary>Gets a list of furnace bank names.</summary>
        /// <remarks>Retrieves a list of the existing furnace bank names from the configuration database.
        /// Allows the same host application to control the creation of many furnace block
        /// instances in memory. This information is retrieved from the SR92 table which
        /// is on the same database as Orion. The database is the destination for newly
        /// created models.</remarks>
        /// <returns>A list of unique string identifiers</returns>
        string[] GetAvailableFurnaceBanks();

        /// <summary>Configure a furnace bank allows it to be edited.</summary>
        /// <param name="parentWindowHandle">Handle of the parent window</param>
        /// <param name="furnaceBankName">Name of the furnace bank</param>
        /// <param name="furnaceBank">Returned configuration block</param>
        /// <returns>Boolean indicating success or failure (not required at the moment)</returns>
        bool ConfigureFurnaceBank(IntPtr parentWindowHandle, string furnaceBankName, out RFurnaceBankConfiguration furnaceBank);

        bool GetFurnaceBankConfiguration(string furnaceBankName, out RFurnaceBankConfiguration furnaceBank);
        /// <summary>
        /// The parent window handle lets the block show UI owned by the host during calculation.
        /// </summary>
        void Calculate(IntPtr parentWindowHandle, RFurnaceBankInput inputData, out RFurnaceBankOutput outputData);
        void CalculateReset();

        /// <summary>Converts PI NA analysis to a mimic composition.</summary>
        /// <remarks>No use of database connections or use of furnace configurations</remarks>
        /// <param name="pinaAnalysis">
        ///     An array of eight values representing the analysis in the order
        ///     P,I,N and A (V/V%)
        /// </param>
        /// <returns>A number of values equal to the number of composition entries</returns>
        double[] ConvertPinaToComposition(double[] pinaAnalysis);

        /// <summary>
        /// When true, saved data is also reconciled with the Orion tables.
        /// </summary>
        void SaveToDatabase(bool reconcileWithOrionTables);

        bool FurnaceBanksAreDirty();

        /// <summary>
        /// This fills at most 128 names and descriptions. NumberComponents gives how many are
        /// valid.
        /// </summary>
        void GetLumpedComponentList(out RComponentLumping componentLumping);

        int GetMessageWarningCount();

        int GetMessageErrorCount();

        int GetMessageFatalCount();

        /// <summary>
        /// Use this with GetMessage to iterate messages by index from 0 to count minus 1.
        /// GetMessageReset clears them.
        /// </summary>
        int GetMessageTotalCount();

        /// <summary>
        ///     Retrieve recorded informational messages (both warning and fatal only if error reports are excluded).
        /// </summary>
        string GetMessage(int index);

        void GetMessageReset();

        /// <summary>Checks if the parameter provided is valid for the furnace bank.</summary>
        /// <remarks>NULL will result in the data being retrieved from the database.</remarks>
        bool IsParameterValid(string furnaceBankID, string furnaceID, string lineUpID, string parameterID,
            double paramValue, out string result);

        RUnitOfMeasure[] GetUnitsOfMeasure();

        /// <summary>
        /// This returns false when no unit of measure is found for the given context. Convert
        /// values with the scale and offset described on RUnitOfMeasure.
        /// </summary>
        bool GetUOM(string paramType, string furnaceBankID, string furnaceID, string lineUpID,
            out RUnitOfMeasure controlUOM);
    }

    /// <summary>
    /// This is a later, extended contract. The new methods were added here so that implementers of
    /// the base interface are not affected.
    /// </summary>
    public interface IEthyleneFurnaceBlock2 : IEthyleneFurnaceBlock
    {
        RPIONAValues ConvertCompositionToPina(RComponentValues composition);

        /// <summary>
        /// This reports which PI NA conversion methods are available.
        /// </summary>
        void GetPinaOptions(out bool spyroAvailable, out bool correlationsAvailable);

        string GetDataXml(string request);

        RComponentValues ConvertLumpsToComposition(double[] lumpComposition);

        double[] ConvertCompositionToLumps(RComponentValues fullComposition);

        /// <summary>
        /// The struct is passed by ref so the block can write back fields it assigns, such as
        /// DBSeq.
        /// </summary>
        bool CreateFurnaceBankLineupConfiguration(ref RFurnaceBankLineupConfiguration furnaceBankLineup);

        bool GetFurnaceBankLineupConfiguration(ref RFurnaceBankLineupConfiguration furnaceBankLineup);

        bool ModifyFurnaceBankLineupConfiguration(ref RFurnaceBankLineupConfiguration furnaceBankLineup);

        bool DeleteFurnaceBankLineupConfiguration(int DBSeq);
        
        /// <summary>
        /// This deletes by natural key instead of by DBSeq.
        /// </summary>
        bool DeleteFurnaceBankLineupConfiguration(string furnaceBankName, string lineupName);

        RFeedstock[] GetFeedstocks();

        /// <summary>
        /// When true, property names are returned in their short form.
        /// </summary>
        RFeedstockProp[] GetFeedstockProperties(int feedstockSeq, bool bUseShortNames);
    }
    
    /// <summary>Implemented by the EthyleneFurnaceBlock to allow an external application to log messages 
    /// rather than the use of 4CE messaging logging.</summary>
    public interface IMessage
    {
        /// <summary>
        ///     Adds a formatted log message to the log file.
        /// </summary>
        /// <param name="messageType">The type of message (information, warning, error)</param>
        /// <param name="message">The message text.</param>
        void Log(MessageType messageType, string message);
    }
}
