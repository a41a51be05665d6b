namespace EvlaNor.Gauge.InputGauge
{
  public enum BitButtonTrigger
  {
    Toggle,
    PushToSet,
    PushToClear,
    ExclusiveSet,
    Clear
  }
}
