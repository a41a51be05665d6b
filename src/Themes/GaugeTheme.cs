namespace EvlaNor.Gauge.Themes
{
  public enum GaugeTheme
  {
    DarkBlue,
    DarkGrey
  }
}
