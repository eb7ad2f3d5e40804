/*
 * Checks that the furnace bank input and output structures survive a trip through unmanaged memory
 * unchanged. RoundTrip writes a value into a freshly allocated native buffer and reads it back as
 * a new managed value. The test fills only the first furnace and stream, round-trips both
 * structures, and compares the fields it set. It then expects an array shorter than its limit to
 * be rejected, and checks that the furnace and plant composition limits agree.
 */
using System;
using System.Runtime.InteropServices;
using BelneLia.Ethylene.Downstream;
using BelneLia.Ethylene.Furnace;
using Xunit;

namespace BelneLia.Ethylene.Tests
{
    public class InteropTests
    {
        /// <summary>
        /// Returns the copy that was read back from native memory, so any field the marshaller
        /// drops or truncates shows up as a mismatch.
        /// </summary>
        private static T RoundTrip<T>(T value) where T : struct
        {
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
            try
            {
                // The buffer from AllocHGlobal holds no earlier structure, so there is nothing old
                // to free; this is why the last argument is false.
                Marshal.StructureToPtr(value, buffer, false);
                try
                {
                    return Marshal.PtrToStructure<T>(buffer);
                }
                finally
                {
                    // Releases whatever native memory StructureToPtr allocated for the fields. It
                    // must run before FreeHGlobal, while the buffer still holds the structure, and
                    // it runs even when reading back throws.
                    Marshal.DestroyStructure<T>(buffer);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        [Fact]
        public void BankInputAndOutputCrossTheBoundaryIntact()
        {
            var input = new RFurnaceBankInput
            {
                FurnaceBankName = "Bank A",
                NumberFurnaces = 1,
                NumberInputStreams = 1,
                IsLpEnabled = true,
                InputStreams = Array.ConvertAll(new int[FurnaceInterfaceLimits.StreamLimit],
                    _ => new RFurnaceInputStream { Compositions = new double[FurnaceInterfaceLimits.CompositionLimit] }),
                Furnaces = new RFurnaceInput[FurnaceInterfaceLimits.FurnaceLimit],
                CurrentSimulationTime = 46000.5
            };
            // Decoke and non-default override and cost values are used so that a field reset to
            // zero or to the first enum member would fail the checks.
            input.Furnaces[0] = new RFurnaceInput
            {
                FurnaceName = "F-101", FurnaceState = FurnaceState.Decoke, MassFlowRateMaximumOverride = 42.5,
                DutyCostFactor = 1.25
            };
            input.InputStreams[0].StreamName = "Naphtha";
            input.InputStreams[0].MassFlowRate = 31.5;
            input.InputStreams[0].NumberCompositionLumps = 3;
            input.InputStreams[0].Compositions[0] = 0.5;
            // Index 1 is left at zero, so the whole-array comparison below also checks that an
            // unset slot between set ones stays zero.
            input.InputStreams[0].Compositions[2] = 0.25;

            RFurnaceBankInput inputBack = RoundTrip(input);

            Assert.Equal("Bank A", inputBack.FurnaceBankName);
            // LineupSelection is never assigned, so it must come back null rather than as an empty
            // string.
            Assert.Null(inputBack.LineupSelection);
            Assert.True(inputBack.IsLpEnabled);
            Assert.Equal(46000.5, inputBack.CurrentSimulationTime);
            Assert.Equal("F-101", inputBack.Furnaces[0].FurnaceName);
            Assert.Equal(FurnaceState.Decoke, inputBack.Furnaces[0].FurnaceState);
            Assert.Equal(42.5, inputBack.Furnaces[0].MassFlowRateMaximumOverride);
            Assert.Equal(1.25, inputBack.Furnaces[0].DutyCostFactor);
            Assert.Equal("Naphtha", inputBack.InputStreams[0].StreamName);
            Assert.Equal(31.5, inputBack.InputStreams[0].MassFlowRate);
            Assert.Equal(3, inputBack.InputStreams[0].NumberCompositionLumps);
            Assert.Equal(input.InputStreams[0].Compositions, inputBack.InputStreams[0].Compositions);

            var output = new RFurnaceBankOutput
            {
                NumberInputStreams = 1,
                NumberFurnaces = 1,
                NumberCompositions = 2,
                InputStreamMassFlowRate = new double[FurnaceInterfaceLimits.StreamLimit],
                Furnaces = Array.ConvertAll(new int[FurnaceInterfaceLimits.FurnaceLimit],
                    _ => new RFurnaceOutput { Compositions = new double[FurnaceInterfaceLimits.CompositionLimit] }),
                LumpedCompositionNames = new string[FurnaceInterfaceLimits.CompositionLimit],
                TotalLumpedCompositions = new double[FurnaceInterfaceLimits.CompositionLimit],
                TotalLumpedMolecularWeights = new double[FurnaceInterfaceLimits.CompositionLimit],
                TotalMassFlowRate = 31.5
            };
            output.InputStreamMassFlowRate[0] = 31.5;
            output.Furnaces[0].FurnaceName = "F-101";
            output.Furnaces[0].Compositions[1] = 0.75;
            output.Furnaces[0].EstimatedTimeToNextDecokeRate = 12.0;
            output.LumpedCompositionNames[1] = "Ethylene";
            output.TotalLumpedCompositions[1] = 0.3;
            output.TotalLumpedMolecularWeights[1] = 28.05;

            RFurnaceBankOutput outputBack = RoundTrip(output);

            Assert.Equal(2, outputBack.NumberCompositions);
            Assert.Equal(31.5, outputBack.InputStreamMassFlowRate[0]);
            Assert.Equal("F-101", outputBack.Furnaces[0].FurnaceName);
            Assert.Equal(0.75, outputBack.Furnaces[0].Compositions[1]);
            Assert.Equal(12.0, outputBack.Furnaces[0].EstimatedTimeToNextDecokeRate);
            Assert.Equal("Ethylene", outputBack.LumpedCompositionNames[1]);
            Assert.Equal(0.3, outputBack.TotalLumpedCompositions[1]);
            Assert.Equal(28.05, outputBack.TotalLumpedMolecularWeights[1]);
            Assert.Equal(31.5, outputBack.TotalMassFlowRate);

            // An array one element shorter than CompositionLimit is expected to make marshalling
            // throw ArgumentException.
            output.TotalLumpedCompositions = new double[FurnaceInterfaceLimits.CompositionLimit - 1];
            Assert.Throws<ArgumentException>(() => RoundTrip(output));

            // Requires the furnace and plant interfaces to use the same composition limit.
            Assert.Equal(FurnaceInterfaceLimits.CompositionLimit, EthylenePlantInterfaceLimits.CompositionLimit);
        }
    }
}
