namespace GarneLio.GTD.Tools
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Common.Constants;
  using Common.DataObjects;
  using Common.Enums;

  /// <summary>
  /// Provides helper methods related to the full engine specification which is split into tuning option and engine options.
  /// </summary>
  public sealed class SpecificationHelper
  {
    /// <summary>
    /// Gets the engine tuning.
    /// </summary>
    /// <param name="engineSpecification">The engine specification.</param>
    /// <returns>The tuning bits.</returns>
    public static string GetTuning(int engineSpecification)
    {
      // The binary string has no leading zeros (5 gives "101"). Reversing it puts bit 0 first.
      var binaryRepresentation = System.Convert.ToString(engineSpecification, 2);
      var specificationArray = binaryRepresentation.Reverse();

      // Takes the lowest TuningBits bits and restores most-significant-first order. Missing
      // leading zeros stay missing, so 5 gives "101" however large TuningBits is.
      string retVal = string
        .Concat(specificationArray.Take(ScrConstants.Table37.TuningBits)
        .Reverse());

      return retVal;
    }

    /// <summary>
    /// Gets the engine options that were used.
    /// </summary>
    /// <param name="engineSpecification">The engine specification.</param>
    /// <returns>The engine options as a string array.</returns>
    public static string[] GetOptions(int engineSpecification)
    {
      List<string> retVal = new List<string>();
      var binaryRepresentation = System.Convert.ToString(engineSpecification, 2);
      var specificationArray = binaryRepresentation.Reverse();

      // Options run from the first bit above the tuning bits upward, one "0" or "1" per bit. Bits
      // above the highest set bit are absent, so the array length varies.
      foreach (var item in specificationArray.Skip(ScrConstants.Table37.TuningBits))
      {
        retVal.Add(item.ToString());
      }

      return retVal.ToArray();
    }

    /// <summary>
    /// Gets the specifications that are available in the specified tuning option.
    /// </summary>
    /// <param name="engineSpecification">The engine specification.</param>
    /// <returns>The string of specifications.</returns>
    public static string[] GetSpecifications(int engineSpecification)
    {
      var retVal = new List<string>();

      var options = GetOptions(engineSpecification);

      for (var i = 0; i < options.Length; i++)
      {
        if (options[i] == "0")
        {
          continue;
        }

        // each set option is the bit above the tuning bits at its index
        string specification = System.Convert.ToString(1 << (ScrConstants.Table37.TuningBits + i), 2);
        // Each entry is a binary string with a single 1 bit.
        retVal.Add(specification);
      }

      return retVal.ToArray();
    }

    /// <summary>
    /// Gets the engine specification from the tuning option and options list.
    /// </summary>
    /// <param name="tuning">The tuning option.</param>
    /// <param name="options">The list of options.</param>
    /// <returns>The engine specification.</returns>
    public static int GetSpecification(string tuning, string[] options)
    {
      // This is the inverse of GetTuning and GetOptions: option index i maps to bit TuningBits +
      // i. Non-binary characters in tuning throw FormatException.
      var retVal = System.Convert.ToInt32(tuning, 2);

      for (var i = 0; i < options.Length; i++)
      {
        if (options[i] == "1")
        {
          // Adding instead of OR-ing relies on tuning fitting inside the tuning bits. A larger
          // tuning value would carry into the option bits.
          retVal += 1 << (ScrConstants.Table37.TuningBits + i);
        }
      }

      return retVal;
    }

    /// <summary>
    /// Gets the specification bit number.
    /// </summary>
    /// <param name="specification">The specification.</param>
    /// <returns>The index of the specification bit.</returns>
    public static int GetBitNumber(string specification)
    {
      // For a single-bit string this is the bit index: "1000" gives 3. The round trip through int
      // drops leading zeros, so "0100" gives 2.
      return System.Convert.ToString(System.Convert.ToInt32(specification, 2), 2).Length - 1;
    }

    /// <summary>
    /// Gets the engine fuel mode of the mode item.
    /// </summary>
    /// <param name="engineModeItem">The engine mode item.</param>
    /// <returns>The engine fuel mode.</returns>
    public static EngineMode GetEngineFuelMode(EngineModeItem engineModeItem)
    {
      if (engineModeItem == null)
      {
        // A missing item maps to MissingMode instead of null.
        return EngineMode.MissingMode;
      }

      return engineModeItem.Name;
    }

    /// <summary>
    /// Converts an engine specification into an innate string.
    /// </summary>
    /// <param name="specification">The engine specification.</param>
    /// <returns>The string representation.</returns>
    public static string Convert(EngineSpecification specification)
    {
      // Convert and ConvertBack must stay in step, and these strings also end up in file names.
      // The default branch uses the enum name, which ConvertBack maps to null.
      switch (specification)
      {
        case EngineSpecification.NSR:
          return "NSR";
        case EngineSpecification.TC_Cutout:
          return "TC_Cutout";
        case EngineSpecification.EdRestricted:
          return "ED_Restricted";
        case EngineSpecification.Derate:
          return "Derate15";
        case EngineSpecification.Cat:
          return "Cat1";
        case EngineSpecification.MCRrestricted:
          return "MCRrestricted10";
        case EngineSpecification.ECOspeed:
          return "ECOspeed10";
        case EngineSpecification.LessThan30LNGPilotFuel:
          return "Lessthan30LNGPilotFuel";
        case EngineSpecification.EcoMode:
          return "EcoMode";
        case EngineSpecification.VariableInjectionTuning:
          return "VariableInjectionTuning";
        default:
          return specification.ToString();
      }
    }

    /// <summary> 
    /// Converts a string specification back to EngineSpecification. 
    /// </summary> 
    /// <param name="specification">The specification.</param> 
    /// <returns>The engine specification.</returns>
    public static EngineSpecification? ConvertBack(string specification)
    {
      switch (specification)
      {
        case "NSR":
          return EngineSpecification.NSR;

        case "TC_Cutout":
          return EngineSpecification.TC_Cutout;

        case "ED_Restricted":
          return EngineSpecification.EdRestricted;

        case "Derate15":
          return EngineSpecification.Derate;
        
        case "Cat1":
          return EngineSpecification.Cat;

        case "MCRrestricted10":
          return EngineSpecification.MCRrestricted;

        case "ECOspeed10":
          return EngineSpecification.ECOspeed;

        case "Lessthan30LNGPilotFuel":
          return EngineSpecification.LessThan30LNGPilotFuel;

        case "EcoMode":
          return EngineSpecification.EcoMode;

        case "VariableInjectionTuning":
          return EngineSpecification.VariableInjectionTuning;
        default:
          return null;
      }
    }

    /// <summary>
    /// Determines whether the specified engine specification is a tuning option or not.
    /// </summary>
    /// <param name="engineSpecification">The engine specification.</param>
    /// <returns>True if tuning, false if option.</returns>
    public static bool IsTuning(EngineSpecification engineSpecification)
    {
      // EcoMode, VariableInjectionTuning and any unlisted value count as options.
      switch (engineSpecification)
      {
        case EngineSpecification.NSR:
        case EngineSpecification.TC_Cutout:
        case EngineSpecification.EdRestricted:
        case EngineSpecification.Derate:
        case EngineSpecification.Cat:
        case EngineSpecification.MCRrestricted:
        case EngineSpecification.ECOspeed:
        case EngineSpecification.LessThan30LNGPilotFuel:
          return true;
        default:
          return false;
      }
    }
  }
}
