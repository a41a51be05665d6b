namespace EvlaNor.Gauge
{
  public enum GaugeInfoMode
  {
  }
}
