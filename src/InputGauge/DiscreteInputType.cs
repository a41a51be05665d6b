namespace EvlaNor.Gauge.InputGauge
{
  public enum DiscreteInputType
  {
    Normal,
    Warning,
    Error
  }
}
