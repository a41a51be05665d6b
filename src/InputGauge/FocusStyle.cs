namespace EvlaNor.Gauge.InputGauge
{
  public enum FocusStyle
  {
    Border,
    Target
  }
}
