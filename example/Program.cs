using System;
using System.ComponentModel;
using BelneLia.Ethylene.Furnace;

namespace BelneLia.Ethylene.Example
{
    /// <summary>
    /// Does a host's part: shows the furnace states and message types as their display text, and
    /// reads each command-line argument back as a furnace state.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            foreach (Type enumType in new[] { typeof(FurnaceState), typeof(MessageType) })
            {
                TypeConverter converter = TypeDescriptor.GetConverter(enumType);
                Console.WriteLine(enumType.Name + ":");
                foreach (object member in Enum.GetValues(enumType))
                {
                    Console.WriteLine($"  {member,-12} {converter.ConvertToString(member)}");
                }
            }

            TypeConverter stateConverter = TypeDescriptor.GetConverter(typeof(FurnaceState));
            foreach (string arg in args)
            {
                try
                {
                    Console.WriteLine($"\"{arg}\" -> {(FurnaceState)stateConverter.ConvertFromString(arg)}");
                }
                catch (FormatException e)
                {
                    Console.WriteLine($"\"{arg}\": {e.Message}");
                }
            }
        }
    }
}
