namespace EvlaNor.Gauge
{
  public enum GaugeInfoType
  {
    Range
  }
}
