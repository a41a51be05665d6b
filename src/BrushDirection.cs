namespace EvlaNor.Gauge
{
  public enum BrushDirection
  {
    DownDiagonal,
    InvertDownDiagonal
  }
}
