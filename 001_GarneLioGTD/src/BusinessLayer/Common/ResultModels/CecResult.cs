/*
 * Holds result values as plain property bags. Each class inherits from NameProp and adds only
 * TextWithDisclaimer auto-properties, grouped by inlet, gas side, water side and primary heat
 * exchanger. There are no methods or shared state, and every property stays null until a caller
 * assigns it.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
  /// <summary>
  /// The three compressor inlet classes carry the same four quantities: temperature, mass flow,
  /// pressure and relative humidity. Only the property name suffix tells them apart (Air, Eg, Mix).
  /// </summary>
  public class CecCompressorAirInlet : NameProp
  {
    public TextWithDisclaimer TemperatureAir { get; set; }

    public TextWithDisclaimer MassFlowAir { get; set; }

    public TextWithDisclaimer PressureAir { get; set; }

    public TextWithDisclaimer RelHumidityAir { get; set; }

  }
  public class CecCompressorEgInlet : NameProp
  {
    public TextWithDisclaimer TemperatureEg { get; set; }

    public TextWithDisclaimer MassFlowEg { get; set; }

    public TextWithDisclaimer PressureEg { get; set; }

    public TextWithDisclaimer RelHumidityEg { get; set; }


  }
  /// <summary>
  /// Serializers or templates that look up properties by name must use the Mix suffix here, not Air
  /// or Eg.
  /// </summary>
  public class CecCompressorInlet : NameProp
  {
    public TextWithDisclaimer TemperatureMix { get; set; }

    public TextWithDisclaimer MassFlowMix { get; set; }

    public TextWithDisclaimer PressureMix { get; set; }

    public TextWithDisclaimer RelHumidityMix { get; set; }

  }

  public class CecGasSide : NameProp
  {
    public TextWithDisclaimer TempEgIn { get; set; }

    public TextWithDisclaimer MassFlowRelVaporEgIn { get; set; }

    public TextWithDisclaimer MassFlowTotalEgIn { get; set; }

    public TextWithDisclaimer PressDropNomEg { get; set; }
  }

  /// <summary>
  /// The four water mass-flow properties (In, Balance, Cwr, Out) are independent setters with no
  /// computed link between them.
  /// </summary>
  public class CecWaterSide : NameProp
  {
    public TextWithDisclaimer TempWaterIn { get; set; }

    public TextWithDisclaimer TempWaterOut { get; set; }

    public TextWithDisclaimer PressInletNozzle { get; set; }

    public TextWithDisclaimer MassFlowWaterIn { get; set; }

    public TextWithDisclaimer MassFlowWaterBalance { get; set; }

    public TextWithDisclaimer MassFlowWaterCwr { get; set; }

    public TextWithDisclaimer MassFlowWaterOut { get; set; }
  }

  /// <summary>
  /// Seawater flow is stored as a volume flow, unlike the mass flows in the classes above.
  /// </summary>
  public class PrimaryHeatExchanger : NameProp
  {
    public TextWithDisclaimer HeatExchanged { get; set; }

    public TextWithDisclaimer TempSeawaterIn { get; set; }

    public TextWithDisclaimer TempSeawaterOut { get; set; }

    public TextWithDisclaimer VolumeFlowSeawaterIn { get; set; }

    public TextWithDisclaimer VolumeFlowCircWaterIn { get; set; }
  }
}
