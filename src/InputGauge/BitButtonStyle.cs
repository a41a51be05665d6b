namespace EvlaNor.Gauge.InputGauge
{
  public enum BitButtonStyle
  {
    TopIndicator,
    BottomIndicator,
    TextOnly,
    ImageOnly,
    TextOverImage,
    ImageOverText
  }
}
